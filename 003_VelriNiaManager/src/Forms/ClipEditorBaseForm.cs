using System;
using System.Windows.Forms;
using VelriNia.Manager.Models;

namespace VelriNia.Manager.Forms
{
    /// <summary>
    /// Base of the modal clip editors (EditRtfWindow, CKEditorWindow). A derived editor checks the clip
    /// first, builds its controls, wires the handlers below in InitializeControls, loads the clip in
    /// InitializeData and writes it back in ProcessData when Save is clicked.
    /// </summary>
    public class ClipEditorBaseForm : Form
    {
        /// <summary>The clip being edited.</summary>
        protected ClipModel _clipModel;

        /// <summary>Refuses a missing clip before any control is built.</summary>
        protected virtual void CheckClipModel(ClipModel clipModel)
        {
            if (clipModel == null)
            {
                throw new ArgumentNullException(nameof(clipModel));
            }
        }

        protected virtual void InitializeControls()
        {
        }

        protected virtual void InitializeData(ClipModel clipModel)
        {
            _clipModel = clipModel;
        }

        protected virtual void ApplyCurrentLocalization()
        {
        }

        /// <summary>Writes the edited content into the clip; sets DialogResult (None keeps the editor open).</summary>
        protected virtual void ProcessData()
        {
        }

        /// <summary>The window shows the title of the clip being edited.</summary>
        protected void ClipEditor_Load(object sender, EventArgs e)
        {
            if (_clipModel != null)
            {
                Text = _clipModel.GetTitle(false);
            }
        }

        /// <summary>Closing any way but Save leaves the clip as it was: the content is written only by ProcessData.</summary>
        protected void ClipEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>Save: the derived editor writes the clip; the OK result of the Save button closes the window unless ProcessData set None.</summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            ProcessData();
        }
    }
}
