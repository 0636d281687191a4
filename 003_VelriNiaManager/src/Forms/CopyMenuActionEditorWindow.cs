/*
 * Edits one copy-menu action in a dialog: its script source in a Scintilla editor, the titles and
 * descriptions for eight languages, a logo, an enabled flag and the supported entry types. The
 * constructor copies the action into the controls. Picking a language in the combo then shows only
 * that language's title and description boxes. Run code compiles and runs the editor text against
 * a test text or image through CodeDomManager; on success it stores the source, compiled Source,
 * language and entry types on the action. Any editor change clears Source, so Save refuses until a
 * run succeeds again, and a successful save raises CopyMenuActionChanged and closes the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelriNia.Clouds;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.ThumbnailImageViewer;
using VelriNia.Scintilla;
using Microsoft.CSharp;
using ComboBoxItem = VelriNia.Common.Types.ComboBoxItem;

namespace VelriNia.Manager.Forms
{
    public class CopyMenuActionEditorWindow : Form
    {
        #region Declarations

        /// <summary>
        /// The action being edited, set once by InitializeMembers. It is the caller's object, not a
        /// copy: RunCode and SaveData write into it directly, so RunCode's changes remain even if
        /// the window is cancelled.
        /// </summary>
        private CopyMenuAction _copyMenuAction = null;
        private const string CopyMenuActionReadOnlyMessage = "[READ ONLY]";

        #endregion

        /// <summary>
        /// Raised by SaveData with the edited action once validation passes, just before the window
        /// closes. It is not raised on cancel or when validation fails.
        /// </summary>
        public event CopyMenuActionEventHandler CopyMenuActionChanged;

        #region Ctors

        /// <summary>
        /// The order matters. Members come first because every later step reads _copyMenuAction.
        /// InitializeControls hooks the language combo's SelectedIndexChanged before
        /// ApplyCurrentLocalization adds the combo's items. InitializeLanguage then selects an
        /// item, which fires that handler and hides all but one language's boxes.
        /// </summary>
        public CopyMenuActionEditorWindow(CopyMenuAction copyMenuAction, string countryCode = null)
        {
            InitializeComponent();
            InitializeMembers(copyMenuAction);
            InitializeControls();
            ApplyCurrentLocalization();

            InitializeLanguage(countryCode);
        }

        #endregion
        #region InitializeMembers()

        private void InitializeMembers(CopyMenuAction copyMenuAction)
        {
            this._copyMenuAction = copyMenuAction;
        }

        #endregion
        #region InitializeControls()

        private void InitializeControls()
        {
            FormHelper.InitializeFontFamily(this);
            // Size is still the designer size at this point, so the window cannot be shrunk below
            // its layout.
            MinimumSize = this.Size;

            InitComboBoxSourceCodeLanguages();
            InitComboBoxInputDataTypes();
            InitDescriptionsArea();

            // Later SetText and GetText calls go through ScintillaManager rather than through this
            // local variable.
            VelriNia.Scintilla.Scintilla scintilla = ScintillaManager.Initialize();
            scintilla.KeyUp += Scintilla_KeyUp;
            panelScintillaViewer.Controls.Add(scintilla);
            ScintillaManager.SetText(_copyMenuAction.SourceCode, true);
            // TextChanged is hooked after SetText so that loading the stored source does not clear
            // the action's compiled Source; from here on, every edit does.
            scintilla.TextChanged += Scintilla_TextChanged;

            // Each of the eight languages has its own title box and description box, filled by
            // indexing the action's dictionaries directly.
            this.textBoxTitleEn.Text = _copyMenuAction.Titles[LanguageShortName.En];
            textBoxTitleDe.Text = _copyMenuAction.Titles[LanguageShortName.De];
            textBoxTitleEs.Text = _copyMenuAction.Titles[LanguageShortName.Es];
            textBoxTitleFr.Text = _copyMenuAction.Titles[LanguageShortName.Fr];
            textBoxTitleNl.Text = _copyMenuAction.Titles[LanguageShortName.Nl];
            textBoxTitlePt.Text = _copyMenuAction.Titles[LanguageShortName.Pt];
            textBoxTitleRu.Text = _copyMenuAction.Titles[LanguageShortName.Ru];
            textBoxTitleUk.Text = _copyMenuAction.Titles[LanguageShortName.Uk];

            textBoxDescriptionEn.Text = _copyMenuAction.Descriptions[LanguageShortName.En];
            textBoxDescriptionDe.Text = _copyMenuAction.Descriptions[LanguageShortName.De];
            textBoxDescriptionEs.Text = _copyMenuAction.Descriptions[LanguageShortName.Es];
            textBoxDescriptionFr.Text = _copyMenuAction.Descriptions[LanguageShortName.Fr];
            textBoxDescriptionNl.Text = _copyMenuAction.Descriptions[LanguageShortName.Nl];
            textBoxDescriptionPt.Text = _copyMenuAction.Descriptions[LanguageShortName.Pt];
            textBoxDescriptionRu.Text = _copyMenuAction.Descriptions[LanguageShortName.Ru];
            textBoxDescriptionUk.Text = _copyMenuAction.Descriptions[LanguageShortName.Uk];

            // The logo is copied into a new Bitmap so the picture box and the action do not share
            // one Image; SaveData copies it back the same way.
            if (_copyMenuAction.Logo != null)
                this.pictureBoxExtensionLogo.Image = new Bitmap(_copyMenuAction.Logo);

            // The test image always starts as the bundled sample, whatever the action holds.
            pictureBoxImageParameter.Image = Properties.Resources.extension_test_image;

            this.checkBoxExtensionEnabled.Checked = !_copyMenuAction.Disabled;

            // Initialize test-data type UI (text vs image)
            chkTypeImage.CheckStateChanged += ChkTypeImage_CheckStateChanged;
            // Sets the test input for the current Image checkbox state. The assignment below may
            // toggle that checkbox, and the handler hooked just above then updates the controls
            // again.
            SetTestDataControlsState(chkTypeImage.Checked);

            // Checks one box per entry type stored on the action; see the setter for the null or
            // empty case.
            SupportedEntryTypes = _copyMenuAction.SupportedEntryTypes;
        }

        #endregion
        #region InitializeLanguage()

        /// <summary>
        /// Selects the combo item whose CountryCode equals the argument or, when that is null or
        /// empty, Settings.Instance.LanguageCode. The first match wins and raises
        /// SelectedIndexChanged. With no match nothing is selected, and every language's boxes stay
        /// visible, stacked on each other.
        /// </summary>
        private void InitializeLanguage(string countryCode)
        {
            if (String.IsNullOrEmpty(countryCode))
                countryCode = Settings.Instance.LanguageCode;

            foreach (LanguageItem li in this.cmbLanguage.Items)
            {
                if (li.CountryCode == countryCode)
                {
                    this.cmbLanguage.SelectedItem = li;
                    return;
                }
            }
        }

        #endregion
        #region InitDescriptionsArea()

        /// <summary>
        /// Only hooks the language switch; ApplyCurrentLocalization adds the combo's items later.
        /// </summary>
        private void InitDescriptionsArea()
        {
            this.cmbLanguage.SelectedIndexChanged += CmbLanguage_SelectedIndexChanged;
        }

        #endregion
        #region SetDescriptionAreaState()

        /// <summary>
        /// All title boxes share one location and all description boxes another, so only the pair
        /// for selectedLanguage is shown. For De, only textBoxTitleDe and textBoxDescriptionDe stay
        /// visible.
        /// </summary>
        private void SetDescriptionAreaState(LanguageShortName selectedLanguage)
        {
            this.textBoxTitleEn.Visible = (selectedLanguage == LanguageShortName.En);
            this.textBoxTitleDe.Visible = (selectedLanguage == LanguageShortName.De);
            this.textBoxTitleEs.Visible = (selectedLanguage == LanguageShortName.Es);
            this.textBoxTitleFr.Visible = (selectedLanguage == LanguageShortName.Fr);
            this.textBoxTitleNl.Visible = (selectedLanguage == LanguageShortName.Nl);
            this.textBoxTitlePt.Visible = (selectedLanguage == LanguageShortName.Pt);
            this.textBoxTitleRu.Visible = (selectedLanguage == LanguageShortName.Ru);
            this.textBoxTitleUk.Visible = (selectedLanguage == LanguageShortName.Uk);
            this.textBoxDescriptionEn.Visible = (selectedLanguage == LanguageShortName.En);
            this.textBoxDescriptionDe.Visible = (selectedLanguage == LanguageShortName.De);
            this.textBoxDescriptionEs.Visible = (selectedLanguage == LanguageShortName.Es);
            this.textBoxDescriptionFr.Visible = (selectedLanguage == LanguageShortName.Fr);
            this.textBoxDescriptionNl.Visible = (selectedLanguage == LanguageShortName.Nl);
            this.textBoxDescriptionPt.Visible = (selectedLanguage == LanguageShortName.Pt);
            this.textBoxDescriptionRu.Visible = (selectedLanguage == LanguageShortName.Ru);
            this.textBoxDescriptionUk.Visible = (selectedLanguage == LanguageShortName.Uk);
        }

        #endregion
        #region CmbLanguage_SelectedIndexChanged()

        private void CmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            LanguageItem selectedItem = (LanguageItem)cmbLanguage.SelectedItem;
            // CountryCode is a lower-cased enum name (see ApplyCurrentLocalization) and is parsed
            // back ignoring case, for example "de" to De. A code that is not an enum name throws
            // here.
            LanguageShortName selectedLanguage =
                (LanguageShortName)Enum.Parse(typeof(LanguageShortName), selectedItem.CountryCode, true);
            SetDescriptionAreaState(selectedLanguage);
        }
        #endregion

        #region ChkTypeImage_CheckStateChanged()

        /// <summary>
        /// The Image entry-type checkbox also acts as the test-mode switch, so ticking it swaps the
        /// text input for the image input.
        /// </summary>
        private void ChkTypeImage_CheckStateChanged(object sender, EventArgs e)
        {
            SetTestDataControlsState(chkTypeImage.Checked);
        }

        #endregion

        /// <summary>
        /// Any edit invalidates the compiled result. With Source null, SaveData refuses to save
        /// until RunCode compiles the editor text again.
        /// </summary>
        private void Scintilla_TextChanged(object sender, EventArgs e)
        {
            this._copyMenuAction.Source = null;
        }

        #region InitComboBoxInputDataTypes()

        private void InitComboBoxInputDataTypes()
        {
        }

        #endregion
        #region InitComboBoxSourceCodeLanguages()

        /// <summary>
        /// Lists every CodeDomProviderLanguages value by name, keeping the enum value in
        /// ComboBoxItem.Value for RunCode to read back. The action's SourceLanguage is preselected
        /// by matching its ToString against the item names; if nothing matches, nothing is
        /// selected.
        /// </summary>
        private void InitComboBoxSourceCodeLanguages()
        {
            var items = Enum.GetValues(typeof (CodeDomManager.CodeDomProviderLanguages)).Cast<CodeDomManager.CodeDomProviderLanguages>()
                .Select(language => new ComboBoxItem(language.ToString(), language)).ToList();

            this.comboBoxSourceCodeLanguages.Items.AddRange(items.ToArray());

            var savedItem = items.FirstOrDefault(item => (((ComboBoxItem)item).Name == this._copyMenuAction.SourceLanguage.ToString()));
            this.comboBoxSourceCodeLanguages.SelectedItem = savedItem;
        }

        #endregion

        #region ApplyCurrentLocalization()

        /// <summary>
        /// Sets the caption and button text from the action's state, then sets each label from
        /// Strings. The first matching flag wins. IsUndefined gives a create caption and a Create
        /// button. IsCustom and IsBasic both give an edit caption with the action's folder and a
        /// Save button. An action with none of the three throws ArgumentException out of the
        /// constructor.
        /// </summary>
        private void ApplyCurrentLocalization()
        {
            if (this._copyMenuAction.IsUndefined)
            {
                // ActionType is upper-cased into a bracketed prefix, so a value named Abc gives
                // "[ABC] " ahead of the localized text.
                this.Text = "[" + _copyMenuAction.ActionType.ToString().ToUpper() + "] " + Strings.CreateNewAction;
                this.btnSave.Text = Strings.Create;
            }
            else if (this._copyMenuAction.IsCustom)
            {
                this.Text = "[" + _copyMenuAction.ActionType.ToString().ToUpper() + "] " + Strings.EditAction + " - " + CopyMenuManager.GetCopyMenuActionFolder(this._copyMenuAction);
                this.btnSave.Text = Strings.Save;
            }
            else if (this._copyMenuAction.IsBasic)
            {
                this.Text = "[" + _copyMenuAction.ActionType.ToString().ToUpper() + "] " + Strings.EditAction + " - " + CopyMenuManager.GetCopyMenuActionFolder(this._copyMenuAction);
                this.btnSave.Text = Strings.Save;
            }
            else
                throw (new ArgumentException());

            this.lblProgrammingLanguage.Text = Strings.ProgrammingLanguage;
            this.lblParameterType.Text = Strings.ParameterType;

            this.groupBoxSourceCode.Text = Strings.SourceCode;

            this.groupBoxProperties.Text = Strings.Properties;
            this.lblLanguageCaption.Text = Strings.Language;
            this.lblTitleCaption.Text = Strings.Title;
            this.lblDescriptionCaption.Text = Strings.Description;

            // The items come from the LanguageShortName names lower-cased, for example "En" to
            // "en". That is the form compared with Settings.Instance.LanguageCode and parsed in
            // CmbLanguage_SelectedIndexChanged.
            var items = Enum.GetNames(typeof(LanguageShortName)).Select(language => new LanguageItem(language.ToString().ToLower())).ToList();
            this.cmbLanguage.Items.AddRange(items.ToArray());
            var savedItem = items.FirstOrDefault(item => (((LanguageItem)item).CountryCode == Settings.Instance.LanguageCode));

            this.groupBoxAdditionalInformation.Text = Strings.AdditionalInformation;
            // The limits shown come from the same MaxCopyMenuActionImageSize that SelectLogo
            // reports when a chosen logo is too large.
            this.linkLabelExtensionLogo.Text = string.Format(Strings.ChooseLogo, CopyMenuManager.MaxCopyMenuActionImageSize.Width, CopyMenuManager.MaxCopyMenuActionImageSize.Height);
            this.linkLabelDeleteLogo.Text = Strings.DeleteLogo;

            this.groupBoxInputParameter.Text = Strings.InputParameter;
            this.linkLabelImageParameter.Text = Strings.ChangeTestImage;
            this.groupBoxEntryTypes.Text = Strings.SupportedTypes;

            // Resets the test input to the localized sample text, replacing the designer default.
            this.textBoxTextParameter.Text = Strings.TestText;

            this.btnRunCode.Text = Strings.RunCode;
            this.groupBoxInputText.Text = Strings.CodeExecution;
            this.textBoxTestSourceCodeResultMessage.Text = Strings.Result.ToUpper();
            this.checkBoxExtensionEnabled.Text = Strings.EnabledExtension;
        }

        #endregion

        #region SelectLogo()

        /// <summary>
        /// Shows the picked image as the logo only when CheckCopyMenuActionIconSize accepts its
        /// size. Otherwise it warns with the maximum width and height and keeps the current logo. A
        /// cancelled or failed pick changes nothing, and the logo reaches the action only on save.
        /// </summary>
        private void SelectLogo()
        {
            Image image = OpenImage();

            if (image != null)
            {
                bool result = CopyMenuManager.CheckCopyMenuActionIconSize(image.Size);

                if (result)
                    pictureBoxExtensionLogo.Image = image;
                else
                    InformationManager.ShowMessageBox(
                        string.Format(Strings.MaximumSizeWarning, CopyMenuManager.MaxCopyMenuActionImageSize.Width,
                            CopyMenuManager.MaxCopyMenuActionImageSize.Height), this, MessageBoxIcon.Warning);
            }
        }

        #endregion
        #region SelectImage()

        /// <summary>
        /// Replaces the test image with the picked file; on cancel or error the current image
        /// stays.
        /// </summary>
        private void SelectImage()
        {
            Image image = OpenImage();

            if (image != null)
                pictureBoxImageParameter.Image = image;
        }

        #endregion
        #region OpenImage()

        /// <summary>
        /// Returns a copy of the chosen image, or null in three cases: the dialog is cancelled, the
        /// file is missing (after a warning), or loading throws (the error is logged).
        /// </summary>
        private Image OpenImage()
        {
            Image image = null;
            try
            {
                using (OpenFileDialog fileDialog = new OpenFileDialog())
                {
                    fileDialog.Filter =
                        @"Image files (*.png, *.jpg, *.jpeg, *.jpe, *.jfif, *.gif, *.bmp, *.tif, *.tiff)|*.png;*.jpg;*.jpeg;*.jpe;*.jfif;*.gif;*.bmp;*.tif;*.tiff|PNG (*.png)|*.png|JPEG (*.jpg, *.jpeg, *.jpe, *.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif|GIF (*.gif)|*.gif|BMP (*.bmp)|*.bmp|TIFF (*.tif, *.tiff)|*.tif;*.tiff";
                    // FilterIndex is 1-based, so 1 preselects the first, combined all-images
                    // filter.
                    fileDialog.FilterIndex = 1;
                    fileDialog.RestoreDirectory = true;
                    fileDialog.Multiselect = false;
                    fileDialog.Title = Settings.FullProductVersionName;

                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        string imageLocation = fileDialog.FileName;

                        // The loaded image is wrapped in a new Bitmap, so the caller gets a
                        // separate in-memory copy.
                        if (FileManager.FileExists(imageLocation))
                            image = new Bitmap(Image.FromFile(imageLocation));
                        else
                            InformationManager.ShowMessageBox(
                                Strings.FileDoesNotExist + Environment.NewLine + Strings.FilePath + ": " + imageLocation,
                                this, MessageBoxIcon.Warning, Settings.FullProductName + " - " + Strings.EditAction,
                                MessageBoxButtons.OK);
                    }
                }
            }
            catch (Exception exc)
            {
                Log.Error("CopyMenuActionEditorWindow.OpenImage(): Error - " + exc.Message, exc);
            }

            return image;
        }

        #endregion

        #region SupportedEntryTypes

        /// <summary>
        /// Maps the six entry-type checkboxes to EntryType values through each box's Tag, which
        /// holds an enum member name. Tags are parsed case-sensitively, so a Tag that is not an
        /// exact EntryType name throws.
        /// </summary>
        private EntryType[] SupportedEntryTypes
        {
            get
            {
                // Collects the checked boxes in array order without duplicates. With Text and
                // Image checked the result is [Text, Image]; with none checked it is an empty
                // array.
                var types = new List<EntryType>();

                var allTypeCheckBoxes = new CheckBox[] { chkTypeText, chkTypeUnicodeText, chkTypeRtf, chkTypeHtml, chkTypeCommaSeparated, chkTypeImage };

                foreach(var typeCheckBox in allTypeCheckBoxes)
                {
                    if (typeCheckBox.Checked && typeCheckBox.Tag is string tag && !string.IsNullOrEmpty(tag))
                    {
                        var entryType = (EntryType)Enum.Parse(typeof(EntryType), tag);
                        if (!types.Contains(entryType))
                        {
                            types.Add(entryType);
                        }
                    }
                }

                return types.ToArray();
            }
            set
            {
                // A null or empty list unchecks every box. Otherwise each tagged box is checked
                // exactly when its type is in the list, and types with no box are ignored.
                IList<EntryType> types = value;
                var allTypeCheckBoxes = new CheckBox[] { chkTypeText, chkTypeUnicodeText, chkTypeRtf, chkTypeHtml, chkTypeCommaSeparated, chkTypeImage };

                if (types != null && types.Count > 0)
                {
                    foreach (var typeCheckBox in allTypeCheckBoxes)
                    {
                        if (typeCheckBox.Tag is string tag && !string.IsNullOrEmpty(tag))
                        {
                            var entryType = (EntryType)Enum.Parse(typeof(EntryType), tag);
                            typeCheckBox.Checked = types.Contains(entryType);
                        }
                    }
                }
                else
                {
                    foreach (var typeCheckBox in allTypeCheckBoxes)
                    {
                        typeCheckBox.Checked = false;
                    }
                }
            }
        }

        #endregion

        #region IsImageMode
        /// <summary>
        /// True when the Image entry-type box is ticked; RunCode uses it to pick the test input and
        /// how to show the result.
        /// </summary>
        private bool IsImageMode => chkTypeImage.Checked;
        #endregion

        #region RunCode()

        /// <summary>
        /// Compiles and runs the editor text against the test input. The stored SourceCode and
        /// Source are cleared first, so a failed compile leaves the action without compiled code
        /// and SaveData will refuse it. On success the source, compiled result, language and
        /// current entry types are written to the action. The returned value is then shown as text
        /// or opened in an image preview.
        /// </summary>
        private void RunCode()
        {
            this._copyMenuAction.SourceCode = null;
            this._copyMenuAction.Source = null;
            this.textBoxTestSourceCodeResultMessage.Text = null;

            // Determine input data based on selected type
            object inputData = null;
            if (!IsImageMode)
            {
                // Whitespace-only text counts as no input.
                inputData = String.IsNullOrWhiteSpace(this.textBoxTextParameter.Text)
                    ? null
                    : this.textBoxTextParameter.Text;
            }
            else
            {
                // The image is copied, so the script works on its own Bitmap rather than the one
                // the picture box shows.
                inputData = (pictureBoxImageParameter.Image == null) ? null : new Bitmap(pictureBoxImageParameter.Image);
            }

            // Missing input stops the run before any compile, and the action's source stays
            // cleared.
            if (inputData == null)
            {
                this.textBoxTestSourceCodeResultMessage.Text = Strings.InputParameterCannotBeNull;
                return;
            }

            string compileAndRunResult;
            object returnedValue = null;

            if (this._copyMenuAction.Source == null)
            {
                // Load code from editor and run immediately
                string sourceCode = ScintillaManager.GetText();
                // The selected item's Value holds the language enum placed there by
                // InitComboBoxSourceCodeLanguages.
                CodeDomManager.CodeDomProviderLanguages language = (CodeDomManager.CodeDomProviderLanguages)(((ComboBoxItem)this.comboBoxSourceCodeLanguages.SelectedItem).Value);

                object outSource;
                // The returned string is the compile-and-run message shown to the user. A non-null
                // outSource marks a successful compile, and returnedValue holds what the script
                // returned.
                compileAndRunResult = CodeDomManager.RunSourceCode(inputData, sourceCode, language, out returnedValue, out outSource);
                this.textBoxTestSourceCodeResultMessage.Text = compileAndRunResult;

                if (outSource != null)
                {
                    // Save the compiled result in the action for later execution
                    this._copyMenuAction.SupportedEntryTypes = SupportedEntryTypes;
                    // SaveData relies on these stored values, not on the editor. It checks only
                    // Source and does not write the source, language or entry types itself, so
                    // entry types ticked after the last successful run are not saved.
                    this._copyMenuAction.SourceCode = sourceCode;
                    this._copyMenuAction.Source = outSource;
                    this._copyMenuAction.SourceLanguage = language;

                    // Display output according to test type
                    if (returnedValue == null || returnedValue is DBNull)
                    {
                        // Reached when the script returned null or DBNull. The compiled code was
                        // stored above, so the action can still be saved.
                        string resultValueIsNull = Environment.NewLine + Strings.ReturnedValueIsNull;
                        this.textBoxTestSourceCodeResultMessage.Text += resultValueIsNull;
                        return;
                    }

                    if (!IsImageMode)
                    {
                        string msg = $"{Strings.TheReturnedValue}";
                        string returnedValueStr = returnedValue == null ? string.Empty : returnedValue.ToString();
                        string messageToDisplay = Environment.NewLine + Environment.NewLine + msg + Environment.NewLine + returnedValueStr;
                        this.textBoxTestSourceCodeResultMessage.Text += messageToDisplay;
                    }
                    else
                    {
                        // Image output: open preview
                        if (returnedValue != null)
                        {
                            var preview = new ImagePreview();
                            // The result is cast to Image, so in image mode a return value that is
                            // not an Image throws here. The preview gets its own Bitmap copy.
                            preview.SetImage(Strings.OutputImage, new Bitmap((Image)returnedValue));
                            // ShowDialog blocks until the preview is closed.
                            preview.ShowDialog();
                        }
                    }
                }
            }
            else
            {
                // Reuse previously compiled code
                compileAndRunResult = CodeDomManager.RunSourceCode(inputData, this._copyMenuAction, out returnedValue);
                // This branch runs the action's stored Source through the other RunSourceCode
                // overload, which takes the whole action instead of source text and language.
                this.textBoxTestSourceCodeResultMessage.Text = compileAndRunResult;

                // Only null is checked here, not DBNull, and the line appended is the
                // returned-value label.
                if (returnedValue == null)
                {
                    string resultValueIsNull = Environment.NewLine + Strings.TheReturnedValue;
                    this.textBoxTestSourceCodeResultMessage.Text += resultValueIsNull;
                    return;
                }

                if (!IsImageMode)
                {
                    string msg = $"{Strings.TheReturnedValue}";
                    string returnedValueStr = returnedValue == null ? string.Empty : returnedValue.ToString();
                    string messageToDisplay = Environment.NewLine + Environment.NewLine + msg + Environment.NewLine + returnedValueStr;
                    this.textBoxTestSourceCodeResultMessage.Text += messageToDisplay;
                }
                else
                {
                    var preview = new ImagePreview();
                    preview.SetImage(Strings.OutputImage, new Bitmap((Image)returnedValue));
                    preview.ShowDialog();
                }
            }
        }

        #endregion
        #region SaveData()

        /// <summary>
        /// Validates the form and commits it to the action. An empty English title or a missing
        /// compiled Source shows a warning and returns with nothing changed. Otherwise all eight
        /// titles and descriptions are trimmed and stored, the logo and enabled flag are copied,
        /// CopyMenuActionChanged is raised, and the window closes.
        /// </summary>
        private void SaveData()
        {
            // Only the English title is required; the other languages may stay empty.
            if (string.IsNullOrWhiteSpace(this.textBoxTitleEn.Text))
            {
                InformationManager.ShowMessageBox(Strings.TheTitleFieldCannotBeEmpty, this, MessageBoxIcon.Warning);
                return;
            }

            if (this._copyMenuAction.Source == null)
            {
                InformationManager.ShowMessageBox(Strings.TheSourceCodeWasNotCompiled, this, MessageBoxIcon.Warning);
                return;
            }

            _copyMenuAction.Titles[LanguageShortName.En] = textBoxTitleEn.Text.Trim();
            _copyMenuAction.Titles[LanguageShortName.De] = textBoxTitleDe.Text.Trim();
            _copyMenuAction.Titles[LanguageShortName.Es] = textBoxTitleEs.Text.Trim();
            _copyMenuAction.Titles[LanguageShortName.Fr] = textBoxTitleFr.Text.Trim();
            _copyMenuAction.Titles[LanguageShortName.Nl] = textBoxTitleNl.Text.Trim();
            _copyMenuAction.Titles[LanguageShortName.Pt] = textBoxTitlePt.Text.Trim();
            _copyMenuAction.Titles[LanguageShortName.Ru] = textBoxTitleRu.Text.Trim();
            _copyMenuAction.Titles[LanguageShortName.Uk] = textBoxTitleUk.Text.Trim();

            _copyMenuAction.Descriptions[LanguageShortName.En] = textBoxDescriptionEn.Text.Trim();
            _copyMenuAction.Descriptions[LanguageShortName.De] = textBoxDescriptionDe.Text.Trim();
            _copyMenuAction.Descriptions[LanguageShortName.Es] = textBoxDescriptionEs.Text.Trim();
            _copyMenuAction.Descriptions[LanguageShortName.Fr] = textBoxDescriptionFr.Text.Trim();
            _copyMenuAction.Descriptions[LanguageShortName.Nl] = textBoxDescriptionNl.Text.Trim();
            _copyMenuAction.Descriptions[LanguageShortName.Pt] = textBoxDescriptionPt.Text.Trim();
            _copyMenuAction.Descriptions[LanguageShortName.Ru] = textBoxDescriptionRu.Text.Trim();
            _copyMenuAction.Descriptions[LanguageShortName.Uk] = textBoxDescriptionUk.Text.Trim();

            // A removed logo is saved as null; otherwise the action gets its own copy of the
            // displayed image.
            this._copyMenuAction.Logo = this.pictureBoxExtensionLogo.Image == null ? null : new Bitmap(this.pictureBoxExtensionLogo.Image);
            // The action stores the inverse of the Enabled checkbox.
            this._copyMenuAction.Disabled = !this.checkBoxExtensionEnabled.Checked;

            if (CopyMenuActionChanged != null)
            {
                // Handlers run before Close, while the window and its controls still exist.
                this.CopyMenuActionChanged(this._copyMenuAction);
            }

            this.Close();
        }

        #endregion

        private void linkLabelChooseLogo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectLogo();
        }

        /// <summary>
        /// Disposes the shown logo before clearing it. The action's own Logo is untouched until
        /// SaveData stores null.
        /// </summary>
        private void linkLabelDeleteLogo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (pictureBoxExtensionLogo.Image != null)
            {
                pictureBoxExtensionLogo.Image.Dispose();
                pictureBoxExtensionLogo.Image = null;
            }
        }


        private void comboBoxInputDataTypes_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        #region SetTestDataControlsState()

        /// <summary>
        /// Called at startup and whenever the Image box changes. Exactly one input is visible at a
        /// time: the text box, or the image picker with its link.
        /// </summary>
        private void SetTestDataControlsState(bool isImageMode)
        {
            // Only one visible at a time: text editor or image selector
            if (!isImageMode)
            {
                // Text mode -> show text editor, hide image selector
                pictureBoxImageParameter.Visible = false;
                linkLabelImageParameter.Visible = false;

                textBoxTextParameter.Visible = true;
            }
            else
            {
                // Image mode -> show image selector, hide text editor
                pictureBoxImageParameter.Visible = true;
                linkLabelImageParameter.Visible = true;

                textBoxTextParameter.Visible = false;
            }
        }

        #endregion



        private void linkLabelImageParameter_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectImage();
        }

        private void btnRunCode_Click(object sender, EventArgs e)
        {
            RunCode();
        }


        /// <summary>
        /// Closes without raising CopyMenuActionChanged; anything RunCode already wrote stays on
        /// the action.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }

        /// <summary>
        /// Ctrl+S anywhere on the form goes through btnSave.PerformClick, so it runs the same
        /// SaveData checks as clicking Save.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                btnSave.PerformClick();
            }
            else
            {
                base.OnKeyUp(e);
            }
        }

        /// <summary>
        /// The same shortcut for key presses inside the editor; other keys are passed to the form's
        /// base OnKeyUp.
        /// </summary>
        private void Scintilla_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                btnSave.PerformClick();
            }
            else
            {
                base.OnKeyUp(e);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the tooltip, which is created with this container, and is disposed along with the
        /// form.
        /// </summary>
        private IContainer components = null;
        private Panel panelScintillaViewer;
        private Button btnSave;
        private PictureBox pictureBoxExtensionLogo;
        private ComboBox comboBoxSourceCodeLanguages;
        private TextBox textBoxTitleEn;
        private TextBox textBoxTitleDe;
        private TextBox textBoxTitleEs;
        private TextBox textBoxTitleFr;
        private TextBox textBoxTitleNl;
        private TextBox textBoxTitlePt;
        private TextBox textBoxTitleRu;
        private TextBox textBoxTitleUk;
        private TextBox textBoxDescriptionEn;
        private TextBox textBoxDescriptionDe;
        private TextBox textBoxDescriptionEs;
        private TextBox textBoxDescriptionFr;
        private TextBox textBoxDescriptionNl;
        private TextBox textBoxDescriptionPt;
        private TextBox textBoxDescriptionRu;
        private TextBox textBoxDescriptionUk;
        private CheckBox checkBoxExtensionEnabled;
        private Button btnRunCode;
        private GroupBox groupBoxSourceCode;
        private GroupBox groupBoxProperties;
        private ToolTip toolTip;
        private GroupBox groupBoxAdditionalInformation;
        private TextBox textBoxTextParameter;
        private GroupBox groupBoxInputText;
        private TextBox textBoxTestSourceCodeResultMessage;
        private Label lblProgrammingLanguage;
        private LinkLabel linkLabelExtensionLogo;
        private ComboBox comboBoxInputDataTypes;
        private Label lblParameterType;
        private LinkLabel linkLabelImageParameter;
        private PictureBox pictureBoxImageParameter;
        private GroupBox groupBoxInputParameter;
        private LinkLabel linkLabelDeleteLogo;
        private GroupBox groupBoxEntryTypes;
        private CheckBox chkTypeText;
        private CheckBox chkTypeCommaSeparated;
        private CheckBox chkTypeUnicodeText;
        private CheckBox chkTypeImage;
        private CheckBox chkTypeRtf;
        private CheckBox chkTypeHtml;
        private Label lblDescriptionCaption;
        private Label lblTitleCaption;
        private Label lblLanguageCaption;
        private ComboBox cmbLanguage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All eight title boxes share one location and all description boxes
        /// another, relying on SetDescriptionAreaState to show one pair. Each entry-type checkbox's
        /// Tag is the EntryType name that SupportedEntryTypes parses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelScintillaViewer = new Panel();
            this.btnSave = new Button();
            this.pictureBoxExtensionLogo = new PictureBox();
            this.comboBoxSourceCodeLanguages = new ComboBox();
            this.textBoxTitleEn = new TextBox();
            this.textBoxTitleDe = new TextBox();
            this.textBoxTitleEs = new TextBox();
            this.textBoxTitleFr = new TextBox();
            this.textBoxTitleNl = new TextBox();
            this.textBoxTitlePt = new TextBox();
            this.textBoxTitleRu = new TextBox();
            this.textBoxTitleUk = new TextBox();
            this.textBoxDescriptionEn = new TextBox();
            this.textBoxDescriptionDe = new TextBox();
            this.textBoxDescriptionEs = new TextBox();
            this.textBoxDescriptionFr = new TextBox();
            this.textBoxDescriptionNl = new TextBox();
            this.textBoxDescriptionPt = new TextBox();
            this.textBoxDescriptionRu = new TextBox();
            this.textBoxDescriptionUk = new TextBox();
            this.checkBoxExtensionEnabled = new CheckBox();
            this.btnRunCode = new Button();
            this.groupBoxSourceCode = new GroupBox();
            this.lblProgrammingLanguage = new Label();
            this.lblParameterType = new Label();
            this.comboBoxInputDataTypes = new ComboBox();
            this.groupBoxInputText = new GroupBox();
            this.textBoxTestSourceCodeResultMessage = new TextBox();
            this.groupBoxInputParameter = new GroupBox();
            this.linkLabelImageParameter = new LinkLabel();
            this.pictureBoxImageParameter = new PictureBox();
            this.textBoxTextParameter = new TextBox();
            this.groupBoxProperties = new GroupBox();
            this.lblDescriptionCaption = new Label();
            this.lblTitleCaption = new Label();
            this.lblLanguageCaption = new Label();
            this.cmbLanguage = new ComboBox();
            this.groupBoxAdditionalInformation = new GroupBox();
            this.linkLabelDeleteLogo = new LinkLabel();
            this.linkLabelExtensionLogo = new LinkLabel();
            this.toolTip = new ToolTip(this.components);
            this.groupBoxEntryTypes = new GroupBox();
            this.chkTypeCommaSeparated = new CheckBox();
            this.chkTypeUnicodeText = new CheckBox();
            this.chkTypeImage = new CheckBox();
            this.chkTypeRtf = new CheckBox();
            this.chkTypeHtml = new CheckBox();
            this.chkTypeText = new CheckBox();
            ((ISupportInitialize)(this.pictureBoxExtensionLogo)).BeginInit();
            this.groupBoxSourceCode.SuspendLayout();
            this.groupBoxInputText.SuspendLayout();
            this.groupBoxInputParameter.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxImageParameter)).BeginInit();
            this.groupBoxProperties.SuspendLayout();
            this.groupBoxAdditionalInformation.SuspendLayout();
            this.groupBoxEntryTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelScintillaViewer
            // 
            this.panelScintillaViewer.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.panelScintillaViewer.Location = new Point(11, 68);
            this.panelScintillaViewer.Name = "panelScintillaViewer";
            this.panelScintillaViewer.Size = new Size(478, 660);
            this.panelScintillaViewer.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnSave.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new Point(877, 711);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.TabIndex = 39;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // pictureBoxExtensionLogo
            // 
            this.pictureBoxExtensionLogo.BackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pictureBoxExtensionLogo.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxExtensionLogo.Location = new Point(7, 18);
            this.pictureBoxExtensionLogo.Name = "pictureBoxExtensionLogo";
            this.pictureBoxExtensionLogo.Size = new Size(40, 40);
            this.pictureBoxExtensionLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxExtensionLogo.TabIndex = 64;
            this.pictureBoxExtensionLogo.TabStop = false;
            // 
            // comboBoxSourceCodeLanguages
            // 
            this.comboBoxSourceCodeLanguages.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxSourceCodeLanguages.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxSourceCodeLanguages.FormattingEnabled = true;
            this.comboBoxSourceCodeLanguages.Location = new Point(11, 37);
            this.comboBoxSourceCodeLanguages.Name = "comboBoxSourceCodeLanguages";
            this.comboBoxSourceCodeLanguages.Size = new Size(200, 21);
            this.comboBoxSourceCodeLanguages.TabIndex = 43;
            // 
            // textBoxTitleEn
            // 
            this.textBoxTitleEn.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTitleEn.Location = new Point(12, 94);
            this.textBoxTitleEn.Name = "textBoxTitleEn";
            this.textBoxTitleEn.Size = new Size(427, 19);
            this.textBoxTitleEn.TabIndex = 47;
            // 
            // textBoxTitleDe
            // 
            this.textBoxTitleDe.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTitleDe.Location = new Point(12, 94);
            this.textBoxTitleDe.Name = "textBoxTitleDe";
            this.textBoxTitleDe.Size = new Size(427, 19);
            this.textBoxTitleDe.TabIndex = 49;
            // 
            // textBoxTitleEs
            // 
            this.textBoxTitleEs.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTitleEs.Location = new Point(12, 94);
            this.textBoxTitleEs.Name = "textBoxTitleEs";
            this.textBoxTitleEs.Size = new Size(427, 19);
            this.textBoxTitleEs.TabIndex = 49;
            // 
            // textBoxTitleFr
            // 
            this.textBoxTitleFr.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTitleFr.Location = new Point(12, 94);
            this.textBoxTitleFr.Name = "textBoxTitleFr";
            this.textBoxTitleFr.Size = new Size(427, 19);
            this.textBoxTitleFr.TabIndex = 50;
            // 
            // textBoxTitleNl
            // 
            this.textBoxTitleNl.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTitleNl.Location = new Point(12, 94);
            this.textBoxTitleNl.Name = "textBoxTitleNl";
            this.textBoxTitleNl.Size = new Size(427, 19);
            this.textBoxTitleNl.TabIndex = 54;
            // 
            // textBoxTitlePt
            // 
            this.textBoxTitlePt.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTitlePt.Location = new Point(12, 94);
            this.textBoxTitlePt.Name = "textBoxTitlePt";
            this.textBoxTitlePt.Size = new Size(427, 19);
            this.textBoxTitlePt.TabIndex = 51;
            // 
            // textBoxTitleRu
            // 
            this.textBoxTitleRu.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTitleRu.Location = new Point(12, 94);
            this.textBoxTitleRu.Name = "textBoxTitleRu";
            this.textBoxTitleRu.Size = new Size(427, 19);
            this.textBoxTitleRu.TabIndex = 52;
            // 
            // textBoxTitleUk
            // 
            this.textBoxTitleUk.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTitleUk.Location = new Point(12, 94);
            this.textBoxTitleUk.Name = "textBoxTitleUk";
            this.textBoxTitleUk.Size = new Size(427, 19);
            this.textBoxTitleUk.TabIndex = 53;
            // 
            // textBoxDescriptionEn
            // 
            this.textBoxDescriptionEn.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescriptionEn.Location = new Point(12, 139);
            this.textBoxDescriptionEn.Name = "textBoxDescriptionEn";
            this.textBoxDescriptionEn.Size = new Size(427, 19);
            this.textBoxDescriptionEn.TabIndex = 55;
            // 
            // textBoxDescriptionDe
            // 
            this.textBoxDescriptionDe.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescriptionDe.Location = new Point(12, 139);
            this.textBoxDescriptionDe.Name = "textBoxDescriptionDe";
            this.textBoxDescriptionDe.Size = new Size(427, 19);
            this.textBoxDescriptionDe.TabIndex = 56;
            // 
            // textBoxDescriptionEs
            // 
            this.textBoxDescriptionEs.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescriptionEs.Location = new Point(12, 139);
            this.textBoxDescriptionEs.Name = "textBoxDescriptionEs";
            this.textBoxDescriptionEs.Size = new Size(427, 19);
            this.textBoxDescriptionEs.TabIndex = 56;
            // 
            // textBoxDescriptionFr
            // 
            this.textBoxDescriptionFr.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescriptionFr.Location = new Point(12, 139);
            this.textBoxDescriptionFr.Name = "textBoxDescriptionFr";
            this.textBoxDescriptionFr.Size = new Size(427, 19);
            this.textBoxDescriptionFr.TabIndex = 57;
            // 
            // textBoxDescriptionNl
            // 
            this.textBoxDescriptionNl.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescriptionNl.Location = new Point(12, 139);
            this.textBoxDescriptionNl.Name = "textBoxDescriptionNl";
            this.textBoxDescriptionNl.Size = new Size(427, 19);
            this.textBoxDescriptionNl.TabIndex = 61;
            // 
            // textBoxDescriptionPt
            // 
            this.textBoxDescriptionPt.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescriptionPt.Location = new Point(12, 139);
            this.textBoxDescriptionPt.Name = "textBoxDescriptionPt";
            this.textBoxDescriptionPt.Size = new Size(427, 19);
            this.textBoxDescriptionPt.TabIndex = 58;
            // 
            // textBoxDescriptionRu
            // 
            this.textBoxDescriptionRu.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescriptionRu.Location = new Point(12, 139);
            this.textBoxDescriptionRu.Name = "textBoxDescriptionRu";
            this.textBoxDescriptionRu.Size = new Size(427, 19);
            this.textBoxDescriptionRu.TabIndex = 59;
            // 
            // textBoxDescriptionUk
            // 
            this.textBoxDescriptionUk.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxDescriptionUk.Location = new Point(12, 139);
            this.textBoxDescriptionUk.Name = "textBoxDescriptionUk";
            this.textBoxDescriptionUk.Size = new Size(427, 19);
            this.textBoxDescriptionUk.TabIndex = 60;
            // 
            // checkBoxExtensionEnabled
            // 
            this.checkBoxExtensionEnabled.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.checkBoxExtensionEnabled.AutoSize = true;
            this.checkBoxExtensionEnabled.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxExtensionEnabled.Location = new Point(525, 715);
            this.checkBoxExtensionEnabled.Name = "checkBoxExtensionEnabled";
            this.checkBoxExtensionEnabled.Size = new Size(247, 17);
            this.checkBoxExtensionEnabled.TabIndex = 62;
            this.checkBoxExtensionEnabled.Text = "Enabled (it is created but hidden in the toolbox)";
            this.checkBoxExtensionEnabled.UseVisualStyleBackColor = true;
            // 
            // btnRunCode
            // 
            this.btnRunCode.BackColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.btnRunCode.Cursor = Cursors.Hand;
            this.btnRunCode.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnRunCode.Location = new Point(10, 18);
            this.btnRunCode.Name = "btnRunCode";
            this.btnRunCode.Size = new Size(429, 30);
            this.btnRunCode.TabIndex = 63;
            this.btnRunCode.Text = "Run code";
            this.btnRunCode.UseVisualStyleBackColor = false;
            this.btnRunCode.Click += new EventHandler(this.btnRunCode_Click);
            // 
            // groupBoxSourceCode
            // 
            this.groupBoxSourceCode.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.groupBoxSourceCode.Controls.Add(this.lblProgrammingLanguage);
            this.groupBoxSourceCode.Controls.Add(this.panelScintillaViewer);
            this.groupBoxSourceCode.Controls.Add(this.lblParameterType);
            this.groupBoxSourceCode.Controls.Add(this.comboBoxSourceCodeLanguages);
            this.groupBoxSourceCode.Controls.Add(this.comboBoxInputDataTypes);
            this.groupBoxSourceCode.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSourceCode.Location = new Point(4, 8);
            this.groupBoxSourceCode.Name = "groupBoxSourceCode";
            this.groupBoxSourceCode.Size = new Size(500, 740);
            this.groupBoxSourceCode.TabIndex = 42;
            this.groupBoxSourceCode.TabStop = false;
            this.groupBoxSourceCode.Text = "Source code";
            // 
            // lblProgrammingLanguage
            // 
            this.lblProgrammingLanguage.AutoSize = true;
            this.lblProgrammingLanguage.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblProgrammingLanguage.Location = new Point(8, 17);
            this.lblProgrammingLanguage.Name = "lblProgrammingLanguage";
            this.lblProgrammingLanguage.Size = new Size(115, 13);
            this.lblProgrammingLanguage.TabIndex = 0;
            this.lblProgrammingLanguage.Text = "Programming language";
            // 
            // lblParameterType
            // 
            this.lblParameterType.AutoSize = true;
            this.lblParameterType.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblParameterType.Location = new Point(286, 17);
            this.lblParameterType.Name = "lblParameterType";
            this.lblParameterType.Size = new Size(78, 13);
            this.lblParameterType.TabIndex = 68;
            this.lblParameterType.Text = "Parameter type";
            this.lblParameterType.Visible = false;
            // 
            // comboBoxInputDataTypes
            // 
            this.comboBoxInputDataTypes.BackColor = SystemColors.Window;
            this.comboBoxInputDataTypes.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxInputDataTypes.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxInputDataTypes.FormattingEnabled = true;
            this.comboBoxInputDataTypes.Location = new Point(289, 37);
            this.comboBoxInputDataTypes.Name = "comboBoxInputDataTypes";
            this.comboBoxInputDataTypes.Size = new Size(200, 21);
            this.comboBoxInputDataTypes.TabIndex = 67;
            this.comboBoxInputDataTypes.Visible = false;
            this.comboBoxInputDataTypes.SelectedIndexChanged += new EventHandler(this.comboBoxInputDataTypes_SelectedIndexChanged);
            // 
            // groupBoxInputText
            // 
            this.groupBoxInputText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right)));
            this.groupBoxInputText.Controls.Add(this.textBoxTestSourceCodeResultMessage);
            this.groupBoxInputText.Controls.Add(this.btnRunCode);
            this.groupBoxInputText.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxInputText.Location = new Point(514, 460);
            this.groupBoxInputText.Name = "groupBoxInputText";
            this.groupBoxInputText.Size = new Size(449, 239);
            this.groupBoxInputText.TabIndex = 0;
            this.groupBoxInputText.TabStop = false;
            this.groupBoxInputText.Text = "Code execution";
            // 
            // textBoxTestSourceCodeResultMessage
            // 
            this.textBoxTestSourceCodeResultMessage.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBoxTestSourceCodeResultMessage.BackColor = SystemColors.Control;
            this.textBoxTestSourceCodeResultMessage.BorderStyle = BorderStyle.FixedSingle;
            this.textBoxTestSourceCodeResultMessage.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTestSourceCodeResultMessage.Location = new Point(11, 53);
            this.textBoxTestSourceCodeResultMessage.Multiline = true;
            this.textBoxTestSourceCodeResultMessage.AcceptsReturn = false;
            this.textBoxTestSourceCodeResultMessage.Name = "textBoxTestSourceCodeResultMessage";
            this.textBoxTestSourceCodeResultMessage.Size = new Size(427, 174);
            this.textBoxTestSourceCodeResultMessage.TabIndex = 66;
            this.textBoxTestSourceCodeResultMessage.Text = "RESULT";
            // 
            // groupBoxInputParameter
            // 
            this.groupBoxInputParameter.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.groupBoxInputParameter.Controls.Add(this.linkLabelImageParameter);
            this.groupBoxInputParameter.Controls.Add(this.pictureBoxImageParameter);
            this.groupBoxInputParameter.Controls.Add(this.textBoxTextParameter);
            this.groupBoxInputParameter.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxInputParameter.Location = new Point(514, 264);
            this.groupBoxInputParameter.Name = "groupBoxInputParameter";
            this.groupBoxInputParameter.Size = new Size(449, 113);
            this.groupBoxInputParameter.TabIndex = 71;
            this.groupBoxInputParameter.TabStop = false;
            this.groupBoxInputParameter.Text = "Input parameter";
            // 
            // linkLabelImageParameter
            // 
            this.linkLabelImageParameter.AutoSize = true;
            this.linkLabelImageParameter.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelImageParameter.Location = new Point(178, 54);
            this.linkLabelImageParameter.Name = "linkLabelImageParameter";
            this.linkLabelImageParameter.Size = new Size(112, 13);
            this.linkLabelImageParameter.TabIndex = 70;
            this.linkLabelImageParameter.TabStop = true;
            this.linkLabelImageParameter.Text = "Choose the test image";
            this.linkLabelImageParameter.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelImageParameter_LinkClicked);
            // 
            // pictureBoxImageParameter
            // 
            this.pictureBoxImageParameter.BackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pictureBoxImageParameter.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBoxImageParameter.Image = Properties.Resources.extension_test_image;
            this.pictureBoxImageParameter.Location = new Point(11, 21);
            this.pictureBoxImageParameter.Name = "pictureBoxImageParameter";
            this.pictureBoxImageParameter.Size = new Size(160, 80);
            this.pictureBoxImageParameter.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBoxImageParameter.TabIndex = 69;
            this.pictureBoxImageParameter.TabStop = false;
            // 
            // textBoxTextParameter
            // 
            this.textBoxTextParameter.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTextParameter.Location = new Point(11, 21);
            this.textBoxTextParameter.Multiline = true;
            this.textBoxTextParameter.Name = "textBoxTextParameter";
            this.textBoxTextParameter.Size = new Size(427, 80);
            this.textBoxTextParameter.TabIndex = 65;
            this.textBoxTextParameter.Text = "Test text";
            // 
            // groupBoxProperties
            // 
            this.groupBoxProperties.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.groupBoxProperties.Controls.Add(this.textBoxDescriptionUk);
            this.groupBoxProperties.Controls.Add(this.textBoxDescriptionRu);
            this.groupBoxProperties.Controls.Add(this.textBoxDescriptionPt);
            this.groupBoxProperties.Controls.Add(this.textBoxDescriptionNl);
            this.groupBoxProperties.Controls.Add(this.textBoxDescriptionFr);
            this.groupBoxProperties.Controls.Add(this.textBoxDescriptionEs);
            this.groupBoxProperties.Controls.Add(this.textBoxDescriptionDe);
            this.groupBoxProperties.Controls.Add(this.textBoxDescriptionEn);
            this.groupBoxProperties.Controls.Add(this.textBoxTitleUk);
            this.groupBoxProperties.Controls.Add(this.textBoxTitleRu);
            this.groupBoxProperties.Controls.Add(this.textBoxTitlePt);
            this.groupBoxProperties.Controls.Add(this.textBoxTitleNl);
            this.groupBoxProperties.Controls.Add(this.textBoxTitleFr);
            this.groupBoxProperties.Controls.Add(this.textBoxTitleEs);
            this.groupBoxProperties.Controls.Add(this.textBoxTitleDe);
            this.groupBoxProperties.Controls.Add(this.textBoxTitleEn);
            this.groupBoxProperties.Controls.Add(this.lblDescriptionCaption);
            this.groupBoxProperties.Controls.Add(this.lblTitleCaption);
            this.groupBoxProperties.Controls.Add(this.lblLanguageCaption);
            this.groupBoxProperties.Controls.Add(this.cmbLanguage);
            this.groupBoxProperties.Controls.Add(this.groupBoxAdditionalInformation);
            this.groupBoxProperties.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxProperties.Location = new Point(514, 8);
            this.groupBoxProperties.Name = "groupBoxProperties";
            this.groupBoxProperties.Size = new Size(449, 250);
            this.groupBoxProperties.TabIndex = 41;
            this.groupBoxProperties.TabStop = false;
            this.groupBoxProperties.Text = "Properties";
            // 
            // lblDescriptionCaption
            // 
            this.lblDescriptionCaption.AutoSize = true;
            this.lblDescriptionCaption.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblDescriptionCaption.Location = new Point(12, 119);
            this.lblDescriptionCaption.Name = "lblDescriptionCaption";
            this.lblDescriptionCaption.Size = new Size(60, 13);
            this.lblDescriptionCaption.TabIndex = 12;
            this.lblDescriptionCaption.Text = "Description";
            // 
            // lblTitleCaption
            // 
            this.lblTitleCaption.AutoSize = true;
            this.lblTitleCaption.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitleCaption.Location = new Point(12, 74);
            this.lblTitleCaption.Name = "lblTitleCaption";
            this.lblTitleCaption.Size = new Size(27, 13);
            this.lblTitleCaption.TabIndex = 12;
            this.lblTitleCaption.Text = "Title";
            // 
            // lblLanguageCaption
            // 
            this.lblLanguageCaption.AutoSize = true;
            this.lblLanguageCaption.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblLanguageCaption.Location = new Point(12, 25);
            this.lblLanguageCaption.Name = "lblLanguageCaption";
            this.lblLanguageCaption.Size = new Size(55, 13);
            this.lblLanguageCaption.TabIndex = 12;
            this.lblLanguageCaption.Text = "Language";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new Point(12, 45);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new Size(160, 21);
            this.cmbLanguage.TabIndex = 11;
            // 
            // groupBoxAdditionalInformation
            // 
            this.groupBoxAdditionalInformation.Controls.Add(this.linkLabelDeleteLogo);
            this.groupBoxAdditionalInformation.Controls.Add(this.linkLabelExtensionLogo);
            this.groupBoxAdditionalInformation.Controls.Add(this.pictureBoxExtensionLogo);
            this.groupBoxAdditionalInformation.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxAdditionalInformation.Location = new Point(11, 174);
            this.groupBoxAdditionalInformation.Name = "groupBoxAdditionalInformation";
            this.groupBoxAdditionalInformation.Size = new Size(427, 66);
            this.groupBoxAdditionalInformation.TabIndex = 1;
            this.groupBoxAdditionalInformation.TabStop = false;
            this.groupBoxAdditionalInformation.Text = "Additional Information";
            // 
            // linkLabelDeleteLogo
            // 
            this.linkLabelDeleteLogo.AutoSize = true;
            this.linkLabelDeleteLogo.LinkColor = Color.Red;
            this.linkLabelDeleteLogo.Location = new Point(60, 39);
            this.linkLabelDeleteLogo.Name = "linkLabelDeleteLogo";
            this.linkLabelDeleteLogo.Size = new Size(61, 13);
            this.linkLabelDeleteLogo.TabIndex = 65;
            this.linkLabelDeleteLogo.TabStop = true;
            this.linkLabelDeleteLogo.Text = "Delete logo";
            this.linkLabelDeleteLogo.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelDeleteLogo_LinkClicked);
            // 
            // linkLabelExtensionLogo
            // 
            this.linkLabelExtensionLogo.AutoSize = true;
            this.linkLabelExtensionLogo.Location = new Point(60, 21);
            this.linkLabelExtensionLogo.Name = "linkLabelExtensionLogo";
            this.linkLabelExtensionLogo.Size = new Size(181, 13);
            this.linkLabelExtensionLogo.TabIndex = 0;
            this.linkLabelExtensionLogo.TabStop = true;
            this.linkLabelExtensionLogo.Text = "Choose the action logo (not required)";
            this.linkLabelExtensionLogo.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelChooseLogo_LinkClicked);
            // 
            // groupBoxEntryTypes
            // 
            this.groupBoxEntryTypes.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.groupBoxEntryTypes.Controls.Add(this.chkTypeCommaSeparated);
            this.groupBoxEntryTypes.Controls.Add(this.chkTypeUnicodeText);
            this.groupBoxEntryTypes.Controls.Add(this.chkTypeImage);
            this.groupBoxEntryTypes.Controls.Add(this.chkTypeRtf);
            this.groupBoxEntryTypes.Controls.Add(this.chkTypeHtml);
            this.groupBoxEntryTypes.Controls.Add(this.chkTypeText);
            this.groupBoxEntryTypes.Location = new Point(514, 383);
            this.groupBoxEntryTypes.Name = "groupBoxEntryTypes";
            this.groupBoxEntryTypes.Size = new Size(449, 71);
            this.groupBoxEntryTypes.TabIndex = 72;
            this.groupBoxEntryTypes.TabStop = false;
            this.groupBoxEntryTypes.Text = "Supported types";
            // 
            // chkTypeCommaSeparated
            // 
            this.chkTypeCommaSeparated.AutoSize = true;
            this.chkTypeCommaSeparated.Location = new Point(314, 20);
            this.chkTypeCommaSeparated.Name = "chkTypeCommaSeparated";
            this.chkTypeCommaSeparated.Size = new Size(47, 17);
            this.chkTypeCommaSeparated.TabIndex = 0;
            this.chkTypeCommaSeparated.Tag = "CommaSeparatedValue";
            this.chkTypeCommaSeparated.Text = "CSV";
            this.chkTypeCommaSeparated.UseVisualStyleBackColor = true;
            // 
            // chkTypeUnicodeText
            // 
            this.chkTypeUnicodeText.AutoSize = true;
            this.chkTypeUnicodeText.Location = new Point(14, 44);
            this.chkTypeUnicodeText.Name = "chkTypeUnicodeText";
            this.chkTypeUnicodeText.Size = new Size(90, 17);
            this.chkTypeUnicodeText.TabIndex = 0;
            this.chkTypeUnicodeText.Tag = "UnicodeText";
            this.chkTypeUnicodeText.Text = "Unicode Text";
            this.chkTypeUnicodeText.UseVisualStyleBackColor = true;
            // 
            // chkTypeImage
            // 
            this.chkTypeImage.AutoSize = true;
            this.chkTypeImage.Location = new Point(314, 44);
            this.chkTypeImage.Name = "chkTypeImage";
            this.chkTypeImage.Size = new Size(55, 17);
            this.chkTypeImage.TabIndex = 0;
            this.chkTypeImage.Tag = "Image";
            this.chkTypeImage.Text = "Image";
            this.chkTypeImage.UseVisualStyleBackColor = true;
            // 
            // chkTypeRtf
            // 
            this.chkTypeRtf.AutoSize = true;
            this.chkTypeRtf.Location = new Point(164, 20);
            this.chkTypeRtf.Name = "chkTypeRtf";
            this.chkTypeRtf.Size = new Size(47, 17);
            this.chkTypeRtf.TabIndex = 0;
            this.chkTypeRtf.Tag = "Rtf";
            this.chkTypeRtf.Text = "RTF";
            this.chkTypeRtf.UseVisualStyleBackColor = true;
            // 
            // chkTypeHtml
            // 
            this.chkTypeHtml.AutoSize = true;
            this.chkTypeHtml.Location = new Point(164, 44);
            this.chkTypeHtml.Name = "chkTypeHtml";
            this.chkTypeHtml.Size = new Size(56, 17);
            this.chkTypeHtml.TabIndex = 0;
            this.chkTypeHtml.Tag = "Html";
            this.chkTypeHtml.Text = "HTML";
            this.chkTypeHtml.UseVisualStyleBackColor = true;
            // 
            // chkTypeText
            // 
            this.chkTypeText.AutoSize = true;
            this.chkTypeText.Location = new Point(14, 20);
            this.chkTypeText.Name = "chkTypeText";
            this.chkTypeText.Size = new Size(47, 17);
            this.chkTypeText.TabIndex = 0;
            this.chkTypeText.Tag = "Text";
            this.chkTypeText.Text = "Text";
            this.chkTypeText.UseVisualStyleBackColor = true;
            // 
            // CopyMenuActionEditorWindow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(969, 751);
            this.Controls.Add(this.groupBoxEntryTypes);
            this.Controls.Add(this.groupBoxInputText);
            this.Controls.Add(this.groupBoxInputParameter);
            this.Controls.Add(this.groupBoxProperties);
            this.Controls.Add(this.checkBoxExtensionEnabled);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBoxSourceCode);
            this.MinimizeBox = false;
            this.Name = "CopyMenuActionEditorWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Action Viewer";
            ((ISupportInitialize)(this.pictureBoxExtensionLogo)).EndInit();
            this.groupBoxSourceCode.ResumeLayout(false);
            this.groupBoxSourceCode.PerformLayout();
            this.groupBoxInputText.ResumeLayout(false);
            this.groupBoxInputText.PerformLayout();
            this.groupBoxInputParameter.ResumeLayout(false);
            this.groupBoxInputParameter.PerformLayout();
            ((ISupportInitialize)(this.pictureBoxImageParameter)).EndInit();
            this.groupBoxProperties.ResumeLayout(false);
            this.groupBoxProperties.PerformLayout();
            this.groupBoxAdditionalInformation.ResumeLayout(false);
            this.groupBoxAdditionalInformation.PerformLayout();
            this.groupBoxEntryTypes.ResumeLayout(false);
            this.groupBoxEntryTypes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
