/*
 * Shows a borderless welcome window where the user picks a root folder for saved clips and the
 * subfolders to create under it. The constructor builds the designer controls, applies the window
 * colour, checks every subfolder box and then sets localized texts. The full root path is kept in
 * lblRootFolderPath, and Apply reads it back from there. Apply creates the checked subfolders and
 * stores the root as the default folder. Skip and the close icon leave the folders alone. Dragging
 * the caption panel moves the window, because the form has no system title bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VelriNia.Common.Managers;
using VelriNia.Manager.Core;
using VelriNia.Manager.Dialogs;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Properties;
using VelriNia.Localization;
using Settings = VelriNia.Manager.Core.Settings;

namespace VelriNia.Manager.Forms
{
	public partial class FoldersWizardWindow : Form
	{
		/// <summary>
		/// True only between a mouse press and release on the caption panel, so a plain mouse move
		/// over the panel does not drag the window.
		/// </summary>
		private bool _panelCaptionMousePressed;
		/// <summary>
		/// Screen position of the cursor at the last drag step; each move adds the difference from
		/// it to the window location.
		/// </summary>
		private int _windowLocationX;
		private int _windowLocationY;

		public FoldersWizardWindow()
		{
			InitializeComponent();
			InitializeWindow();
			InitializeControls();
			ApplyCurrentLocalization();
		}

		/// <summary>
		/// The form has no border, so a drop shadow is added through the window class style; ORing
		/// the flag keeps every style the base class already set.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				var createParams = base.CreateParams;

				//CS_DROPSHADOW class style
				createParams.ClassStyle = createParams.ClassStyle | 0x20000;

				return createParams;
			}
		}

		private void InitializeWindow()
		{
			this.BackColor = Settings.Instance.BackgroundWindowColor;
		}

		private void InitializeControls()
		{
			FormHelper.InitializeFontFamily(this);
			// Starts from the configured default folder; the link can replace it before Apply.
			InitRootFolderLabels(Settings.Instance.DefaultSavedClipsFolderPath);

			checkBoxAddresses.Checked = true;
			checkBoxBankAccounts.Checked = true;
			checkBoxFaqResponses.Checked = true;
			checkBoxNotesAndSnippets.Checked = true;
			checkBoxPhoneNumbers.Checked = true;
			checkBoxScreenshots.Checked = true;
			checkBoxSignatures.Checked = true;
			checkBoxWebLinks.Checked = true;
		}

		private void InitRootFolderLabels(string savedClipsFolderPath)
		{
			// The link shows only the folder's name plus a hint, while the path label below keeps
			// the full path that CreateSavedFolderHierarchy later uses.
			linkLabelRootFolderName.Text = string.Format("{0} ({1})", FileManager.GetFileName(savedClipsFolderPath), Strings.ClickToChangeTheRootFolder);
			lblRootFolderPath.Text = savedClipsFolderPath;
			// The path label trims long text with an ellipsis, so the tooltip shows the whole
			// path.
			toolTip.SetToolTip(lblRootFolderPath, lblRootFolderPath.Text);
		}

		private void ApplyCurrentLocalization()
		{
			Text = string.Format(Strings.WelcomeToVelriNia, VelriNia.Manager.Core.Settings.ApplicationProductName);
			lblMessageText.Text = Strings.FolderWizardMessageText;
			// Subfolder names are taken from these checkbox texts, so the folders created depend
			// on the current language.
			checkBoxAddresses.Text = Strings.SubfolderAddresses;
			lblAddresses.Text = Strings.SubfolderAddressesText;
			checkBoxBankAccounts.Text = Strings.SubfolderBankAccounts;
			lblBankAccounts.Text = Strings.SubfolderBankAccountsText;

			checkBoxFaqResponses.Text = Strings.SubfolderQuickResponses;
			lblFaqResponses.Text = Strings.SubfolderQuickResponsesText;
			checkBoxNotesAndSnippets.Text = Strings.SubfolderNotesAndSnippets;
			lblNotesAndSnippets.Text = Strings.SubfolderNotesAndSnippetsText;
			checkBoxPhoneNumbers.Text = Strings.SubfolderPhoneNumbers;
			lblPhoneNumbers.Text = Strings.SubfolderPhoneNumbersText;
			checkBoxScreenshots.Text = Strings.SubfolderScreenshots;
			lblScreenshots.Text = Strings.SubfolderScreenshotsText;
			checkBoxSignatures.Text = Strings.SubfolderSignatures;
			lblSignatures.Text = Strings.SubfolderSignaturesText;
			checkBoxWebLinks.Text = Strings.SubfolderWebLinks;
			lblWebLinks.Text = Strings.SubfolderWebLinksText;
			btnSkip.Text = Strings.Skip;
			btnApply.Text = Strings.Apply;
		}

		/// <summary>
		/// Returns true and sets the path only when the chosen folder exists and passes the
		/// supported-folder check. It returns null when the dialog is cancelled, the folder is
		/// missing or it fails that check; in the last case a warning is shown first.
		/// </summary>
		private static bool? CreateSavedRootFolder(IntPtr handle, ref string savedRootFolderPath)
		{
			var dialog = new SelectFolderDialog(Strings.SelectSavedFolder, null, true);

			if (dialog.ShowDialog(handle) && FileManager.DirectoryExists(dialog.FileName))
			{
				var selectedFolderPath = dialog.FileName;
				bool isSupportedFolder;

				if (FileManager.IsSupportedFolder(selectedFolderPath, out isSupportedFolder, false))
				{
					savedRootFolderPath = selectedFolderPath;
					return true;
				}

				InformationManager.ShowMessageBox(
					FileManager.CreateTypeIsNotSupportedMessage(Strings.FolderTypeIsNotSupported, selectedFolderPath),
					null, MessageBoxIcon.Exclamation, null, MessageBoxButtons.OK);
			}

			return null;
		}

		private void SaveOtherSettings()
		{
			
		}

		/// <summary>
		/// With skip set nothing happens. Otherwise the checked subfolders are created in a fixed
		/// order under the root shown in the label.
		/// </summary>
		private void CreateSavedFolderHierarchy(bool skip)
		{
			if (!skip)
			{
				var subfolders = new List<string>();

				if (checkBoxAddresses.Checked)
				{
					subfolders.Add(checkBoxAddresses.Text);
				}
				if (checkBoxBankAccounts.Checked)
				{
					subfolders.Add(checkBoxBankAccounts.Text);
				}
				if (checkBoxFaqResponses.Checked)
				{
					subfolders.Add(checkBoxFaqResponses.Text);
				}
				if (checkBoxNotesAndSnippets.Checked)
				{
					subfolders.Add(checkBoxNotesAndSnippets.Text);
				}
				if (checkBoxPhoneNumbers.Checked)
				{
					subfolders.Add(checkBoxPhoneNumbers.Text);
				}
				if (checkBoxScreenshots.Checked)
				{
					subfolders.Add(checkBoxScreenshots.Text);
				}
				if (checkBoxSignatures.Checked)
				{
					subfolders.Add(checkBoxSignatures.Text);
				}
				if (checkBoxWebLinks.Checked)
				{
					subfolders.Add(checkBoxWebLinks.Text);
				}

				string invalidSubfolderNames = null;
				var savedClipsFolderPath = lblRootFolderPath.Text;

				if (FileManager.CreateDirectoriesHierarchy(savedClipsFolderPath, subfolders, ref invalidSubfolderNames))
				{
					// The root becomes the default only when the whole hierarchy is reported as
					// created.
					Settings.SaveDefaultSavedFolder(savedClipsFolderPath);
				}

				// Names that could not be created are reported even if the root was already saved.
				if (!string.IsNullOrWhiteSpace(invalidSubfolderNames))
				{
					InformationManager.ShowMessageBox(invalidSubfolderNames, this, MessageBoxIcon.Error, null, MessageBoxButtons.OK);
				}
			}
		}

		private void pictureBoxMinimizeWindow_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		private void pictureBoxCloseWindow_Click(object sender, EventArgs e)
		{
			CreateSavedFolderHierarchy(true);
			Close();
		}

		private void panelCaption_MouseDown(object sender, MouseEventArgs e)
		{
			_panelCaptionMousePressed = true;
			// e.Location is relative to the panel, but the panel moves with the form, so the
			// offset cancels in each difference.
			var point = PointToScreen(e.Location);

			_windowLocationX = point.X;
			_windowLocationY = point.Y;
		}

		private void panelCaption_MouseUp(object sender, MouseEventArgs e)
		{
			_panelCaptionMousePressed = false;
		}

		private void panelCaption_MouseMove(object sender, MouseEventArgs e)
		{
			if (_panelCaptionMousePressed && WindowState != FormWindowState.Maximized)
			{
				var point = PointToScreen(e.Location);

				// For example, a press at (100,200) and a move to (110,195) shift the window by
				// (+10,-5); the stored point is then updated so the next step adds only the new
				// movement.
				Location = new Point(Location.X + (point.X - _windowLocationX), Location.Y + (point.Y - _windowLocationY));
				_windowLocationX = point.X;
				_windowLocationY = point.Y;
			}
		}

		private void comboBoxFirstWindow_MouseEnter(object sender, EventArgs e)
		{
			var pictureBox = sender as PictureBox;
			// A gray with alpha 50 gives the icon a light hover background, and MouseLeave clears
			// it again.
			pictureBox.BackColor = Color.FromArgb(50, Color.Gray);
		}

		private void comboBoxFirstWindow_MouseLeave(object sender, EventArgs e)
		{
			var pictureBox = sender as PictureBox;
			pictureBox.BackColor = Color.Transparent;
		}

		private void linkLabelRootFolderName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string savedRootFolderPath = null;
			bool? result;

			do
			{
				result = CreateSavedRootFolder(Handle, ref savedRootFolderPath);
			} while (result != null && !result.Value);

			if (result != null && result.Value)
			{
				// The label is only refreshed after a confirmed selection, so cancelling keeps the
				// previous root.
				InitRootFolderLabels(savedRootFolderPath.Trim());
			}
		}

		private void btnSkip_Click(object sender, EventArgs e)
		{
			CreateSavedFolderHierarchy(true);
			Close();
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			CreateSavedFolderHierarchy(false);
			SaveOtherSettings();
			Close();
		}

		private void DrawTableLayoutPanelCells(TableLayoutPanel tableLayoutPanel)
		{
			// Each call adds another CellPaint handler, which draws a 1-pixel black frame around
			// every cell.
			tableLayoutPanel.CellPaint += (s, e) =>
			{
				var table = s as TableLayoutPanel;
				e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

				var bounds = e.CellBounds;

				using (var pen = new Pen(Color.Black, 1))
				{
					pen.Alignment = PenAlignment.Center;
					pen.DashStyle = DashStyle.Solid;

					// The last row and column are shrunk by one pixel so their bottom and right
					// edges are drawn inside the panel.
					if (e.Row == table.RowCount - 1)
					{
						bounds.Height -= 1;
					}
					if (e.Column == table.ColumnCount - 1)
					{
						bounds.Width -= 1;
					}

					e.Graphics.DrawRectangle(pen, bounds);
				}
			};
		}
	}
}
