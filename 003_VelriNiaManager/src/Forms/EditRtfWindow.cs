/*
 * Dialog for editing a clip whose entry object holds RTF text, built on the overridable steps of
 * ClipEditorBaseForm. The constructor checks the model before building controls, then wires
 * events, loads the RTF and localizes captions. ProcessData hashes the edited RTF with MD5. It
 * then either warns about a duplicate and keeps the dialog open, or writes the text, RTF, length
 * and hash back into the clip and closes with OK.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VelriNia.Manager.Components;
using VelriNia.Common.Managers;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Core;
using VelriNia.Localization;
using VelriNia.Manager.Models;
using VelriNia.Common.Types;

namespace VelriNia.Manager.Forms
{
    public class EditRtfWindow : ClipEditorBaseForm
    {
        private IContainer components = null;
        private Button btnCancel;
        private Button btnSave;
        private EditorRtf editorRtf;
        private VelriNia.Manager.Components.ClipTitlePanel clipTitlePanel;

        public EditRtfWindow(ClipModel clipModel)
        {
            CheckClipModel(clipModel);

            InitializeComponent();
            InitializeControls();
            InitializeData(clipModel);
            ApplyCurrentLocalization();
        }

        protected override void InitializeControls()
        {
            Load += ClipEditor_Load;
            FormClosing += ClipEditor_FormClosing;

            btnCancel.Click += btnCancel_Click;
            btnSave.Click += btnSave_Click;

            btnSave.Enabled = false;

            editorRtf.InitializeControls(EditorType.Rtf, Settings.Instance.RtfEditorWordWrapOption);

            ActiveControl = btnCancel;
        }

        protected override void InitializeData(ClipModel clipModel)
        {
            _clipModel = clipModel;

            // The cast throws InvalidCastException if EntryObject is not a string. This replaces
            // the sample RTF set by the designer.
            editorRtf.DocumentRtf = (string)clipModel.EntryObject;
        }

        protected override void ApplyCurrentLocalization()
        {
            btnCancel.Text = Strings.Cancel;
            btnSave.Text = Strings.Save;
        }

        protected override void ProcessData()
        {
            // The hash is computed first because the duplicate check compares it.
            string entryValueHashCode = FileManager.GetUniqueHashCode(editorRtf.DocumentRtf, _clipModel.EntryType, EntryCryptoProvider.Md5);

            // The duplicate check applies only to clips in the latest-clip folder and compares by
            // hash and RTF length.
            if(_clipModel.ParentFolder.IsLatestClipFolder && ClipboardHistoryManager.IsIdenticalClipData(_clipModel, entryValueHashCode, editorRtf.DocumentRtf.Length))
            {
                InformationManager.ShowMessageBox(Strings.TheSameDataAlreadyExist, this, MessageBoxIcon.Warning);
                // DialogResult None keeps the modal dialog open, so the user can go on editing.
                DialogResult = DialogResult.None;
            }
            else
            {
                // Stores both plain text and RTF, and uses the RTF length as the size.
                _clipModel.UpdateContent(_clipModel.EntryType, editorRtf.DocumentText, editorRtf.DocumentRtf, editorRtf.DocumentRtf.Length, entryValueHashCode, true);

                DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(EditRtfWindow));
            btnCancel = new Button();
            btnSave = new Button();
            editorRtf = new VelriNia.Manager.Components.EditorRtf();
            clipTitlePanel = new VelriNia.Manager.Components.ClipTitlePanel();
            SuspendLayout();
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(10, 521);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 25);
            btnCancel.TabIndex = 38;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnSave.DialogResult = DialogResult.OK;
            btnSave.Location = new System.Drawing.Point(719, 521);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(75, 25);
            btnSave.TabIndex = 37;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            // 
            // editorRtf
            // 
            editorRtf.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            editorRtf.BackColor = System.Drawing.SystemColors.Window;
            editorRtf.DefaultBackgroundColor = System.Drawing.Color.White;
            editorRtf.DefaultFontColor = System.Drawing.Color.Black;
            editorRtf.DefaultFontFamily = "Arial";
            editorRtf.DefaultFontSize = 8;
            editorRtf.DefaultWordWrap = false;
            editorRtf.DocumentRtf = "{\\rtf1\\ansi\\ansicpg1251\\deff0\\nouicompat\\deflang1049{\\fonttbl{\\f0\\fnil\\fcharset204 Microsoft Sans Serif;}}\r\n{\\*\\generator Riched20 10.0.19041}\\viewkind4\\uc1 \r\n\\pard\\f0\\fs17\\par\r\n}\r\n";
            editorRtf.DocumentText = "";
            editorRtf.Location = new System.Drawing.Point(0, 0);
            editorRtf.Name = "editorRtf";
            editorRtf.Padding = new Padding(10, 15, 0, 0);
            editorRtf.ReadOnly = false;
            editorRtf.Size = new System.Drawing.Size(804, 511);
            editorRtf.TabIndex = 40;
            editorRtf.ToolStripVisible = true;
            // 
            // clipTitlePanel
            // 
            clipTitlePanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            clipTitlePanel.ClipTitleText = "";
            clipTitlePanel.Location = new System.Drawing.Point(188, 519);
            clipTitlePanel.Name = "clipTitlePanel";
            clipTitlePanel.Size = new System.Drawing.Size(529, 28);
            clipTitlePanel.TabIndex = 41;
            // 
            // EditRtfWindow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(804, 556);
            Controls.Add(clipTitlePanel);
            Controls.Add(editorRtf);
            Controls.Add(btnCancel);
            Controls.Add(btnSave);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MinimumSize = new System.Drawing.Size(500, 400);
            Name = "EditRtfWindow";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "EditRtfWindow";
            ResumeLayout(false);

        }
    }
}
