/*
 * Routes a finished screen capture to the right action, and runs the window's screenshot-delay,
 * screen-recording, OCR, text-size and reload helpers. A capture goes through
 * UseCapturedScreenshot. If the watermark option is selected, it goes to a watermark window. If
 * there are no options, it goes to the clipboard. Otherwise the chosen key opens the copy menu or
 * clip editor, saves the capture, or runs a copy-menu action on a background thread. Delay menu
 * items mark themselves with an int Tag, which the delay helpers rely on. Long work runs on
 * background or pool threads, and the OCR helpers hand their results back to the UI thread through
 * FormHelper.ExecuteOnMainThread.
 */
using VelriNia.Common;
using VelriNia.Common.Extensions;
using VelriNia.Common.Log;
using VelriNia.Common.Managers;
using VelriNia.Common.Types;
using VelriNia.GoogleAnalytics;
using VelriNia.Localization;
using VelriNia.Manager.Core;
using VelriNia.Manager.Core.Actions;
using VelriNia.Manager.Extensions;
using VelriNia.Manager.Helpers;
using VelriNia.Manager.Managers;
using VelriNia.Manager.Models;
using VelriNia.Manager.Properties;
using VelriNia.Manager.ThumbnailImageViewer;
using VelriNia.ScreenCapture;
using H.Socket.IO;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Microsoft.WindowsAPICodePack.Dialogs;
using Microsoft.WindowsAPICodePack.Shell;
using Newtonsoft.Json;
using Svg;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Globalization;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using ContextMenuStrip = System.Windows.Forms.ContextMenuStrip;
using DataFormats = System.Windows.DataFormats;
using Form = System.Windows.Forms.Form;
using TextBox = System.Windows.Forms.TextBox;

namespace VelriNia.Manager.Forms
{
	public partial class ManagerWindow : Form
	{
		/// <summary>
		/// Throws ArgumentNullException when imageInfo or its Image is null. The checks run in
		/// order: watermark option first, then empty options, then the option key.
		/// </summary>
		private void UseCapturedScreenshot(ScreenCapture.ScreenCaptureTypes.ImageInfo imageInfo)
		{
			if (imageInfo == null)
			{
				throw new ArgumentNullException(nameof(imageInfo));
			}

			if (imageInfo.Image == null)
			{
				throw new ArgumentNullException($"{nameof(imageInfo)}.{nameof(imageInfo.Image)}");
			}

			// Stays false when there are no options, or when the W option's IsSelected is null.
			bool isSelected = false;
			
			if (imageInfo.ScreenshotOptions.Options.Count > 0)
			{
				var selectedOption = imageInfo.ScreenshotOptions.Options.Find(i => i.Key == Keys.W);
				
				if (selectedOption.IsSelected != null)
				{
					isSelected = selectedOption.IsSelected.Value;
				}
			}

			// Only the watermark and plain-clipboard branches use this clone; the keyed branches
			// below pass imageInfo.Image itself.
			var img = (Bitmap)imageInfo.Image.Clone();

			if (isSelected)
			{
				// A separate STA thread gives the modal watermark window its own message loop
				// without blocking the caller. Windows Forms needs STA on any thread that shows a
				// form.
				var view = new Thread(() =>
				{
					try
					{
						// Close the opened WatermarksWindow form, if it exists
						var openedWatermarkViewerWindowForms = Application.OpenForms.Cast<Form>()
							.Where(i => i.GetType() != typeof(ManagerWindow) && i.GetType() == typeof(WatermarksWindow)).Select(i => ((WatermarksWindow)i)).ToList();

						// Any watermark window already open is closed first, through Invoke when
						// it belongs to another thread, so only the new one remains.
						foreach (var openedWatermarkViewerWindowForm in openedWatermarkViewerWindowForms)
						{
							if (openedWatermarkViewerWindowForm.InvokeRequired)
							{
								openedWatermarkViewerWindowForm.Invoke((MethodInvoker)(() =>
								{
									openedWatermarkViewerWindowForm.Close();
								}));
							}
							else
							{
								openedWatermarkViewerWindowForm.Close();
							}
						}

						// Open the new WatermarkViewerWIndow form
						WatermarksWindow watermarkViewerWindow = new WatermarksWindow(img)
						{
							Icon = VelriNia.Manager.Properties.Resources.VelriNia,
							ShowIcon = true,
							ShowInTaskbar = true
						};
						
						// ShowDialog blocks this worker thread until the window closes, and the
						// window is disposed right after.
						watermarkViewerWindow.ShowDialog();
						watermarkViewerWindow.Dispose();
					}
					catch (Exception ex)
					{
						Log.Error($"{nameof(ManagerWindow)}.{nameof(UseCapturedScreenshot)}(ScreenCapture.{nameof(ScreenCapture.ScreenCaptureTypes)}.{nameof(ScreenCapture.ScreenCaptureTypes.ImageInfo)}) => Error: {ex.Message}", ex);
					}
				})
				{
					// Copies the caller's culture so formatting and localized text on the new
					// thread match the UI thread.
					CurrentCulture = CultureInfo.CurrentCulture
				};
				view.SetApartmentState(ApartmentState.STA);
				view.Start();
				
				return;
			}

			// With no options at all, the copy goes straight to the clipboard, titled from the
			// options title cut to 50 characters. Failures are logged, not thrown.
			if (imageInfo.ScreenshotOptions.IsEmpty)
			{
				try
				{
					ClipboardManager.SetVelriNiaScreenshot(img, FileManager.PrepareFileName(imageInfo.ScreenshotOptions.Title, 50));
				}
				catch (Exception ex)
				{
					Log.Error($"{nameof(ManagerWindow)}.{nameof(UseCapturedScreenshot)}(ScreenCapture.{nameof(ScreenCapture.ScreenCaptureTypes)}.{nameof(ScreenCapture.ScreenCaptureTypes.ImageInfo)}) => Error: {ex.Message}", ex);
				}

				return;
			}

			// When a window title is present, it becomes the owner title, prepared to at most 50
			// characters.
			ClipboardDataModel clipboardData = new ClipboardDataModel(EntryType.Image, null, imageInfo.Image);
			if (!string.IsNullOrWhiteSpace(imageInfo.WindowTitle))
			{
				clipboardData.ClipboardOwnerTitle = FileManager.PrepareFileName(imageInfo.WindowTitle, 50);
			}

			// A non-null options title wins, even an empty one. Only a null title falls back to a
			// title built from ImageTitleFormat and cut to 50 characters.
			string clipImageTitle = imageInfo.ScreenshotOptions.Title != null ? imageInfo.ScreenshotOptions.Title : (ClipboardManager.GetClipImageTitle(clipboardData, Settings.Instance.ImageTitleFormat, false)).Truncate(50, false);
			
			clipboardData.EntryData = clipImageTitle;

			// A copies through the copy menu, E opens the clip editor, and F saves. T and U run
			// the selected copy-menu action; any other key throws ArgumentException.
			switch (imageInfo.ScreenshotOptions.Key)
			{
				case Keys.A:
				{
					ShowCopyMenuWindow(clipboardData);

					break;
				}

				case Keys.E:
				{
					ClipModel clipModel = new ClipModel(EntryType.Image)
					{
						DummyTitle = clipboardData.EntryData,
						EntryObject = clipboardData.EntryObject
					};

					// Finds a free file name by appending a counter. If the name built from "Shot"
					// exists, it tries "Shot (1)", then "Shot (2)", and so on until no such file
					// exists.
					var file = FileManager.PathCombine(Settings.Instance.LatestClipsFolderName, FileManager.CreateEncryptedFileName(clipModel.EntryType, clipModel.DummyTitle));
					int i = 0;

					while (FileManager.FileExists(file))
					{
						file = FileManager.PathCombine(Settings.Instance.LatestClipsFolderName, FileManager.CreateEncryptedFileName(clipModel.EntryType, clipModel.DummyTitle + " (" + (++i) + ")"));
					}

					// The editor gets a clip whose path is already set, with the title held in
					// DummyTitle.
					clipModel.UpdateFilePath(file);
					OpenClipEditorWindow(clipModel);

					break;
				}

				case Keys.F:
				{
					// Unlike the E case, the title goes into Data rather than DummyTitle.
					ClipModel clipModel = new ClipModel(EntryType.Image)
					{
						Data = clipboardData.EntryData,
						EntryObject = clipboardData.EntryObject
					};

					SaveSelectedClipModel(clipModel, null, this);

					break;
				}

				case Keys.T:
				{
					// Without an internet connection, a warning is shown and no action runs.
					if (WinApiManager.IsInternetAvailable())
					{
						var copyMenuAction = CopyMenuManager.GetCopyMenuAction(imageInfo.ScreenshotOptions.SelectedOption.CopyMenuActionId);

						// A null action means the copy-menu actions have no entry for this id. The
						// user is told so and the case ends.
						if (copyMenuAction == null)
						{
							InformationManager.ShowMessageBox(Strings.ActionsInitializationMessage, this, MessageBoxIcon.Information, $"{Settings.FullProductName} - {Strings.ApplyAction}");
							break;
						}

						// The status bar shows the running message before the thread starts. The
						// finally block below replaces it with the done message even when Execute
						// throws.
						InitializeStatusBar(Strings.BackgroundActionAsRunning);
						Thread thread = new Thread(() =>
						{
							try
							{
								// Only a string result is used. With clipboard monitoring on, the
								// text goes to the system clipboard; otherwise it is passed
								// straight to ClipboardChanged, owned by the image title.
								if (copyMenuAction.Execute(imageInfo.Image) is string _result)
								{
									if (Settings.Instance.AttachToClipboard)
									{
										ClipboardManager.SetText(string.Copy(_result));
									}
									else
									{
										ClipboardChanged(new ClipboardDataModel(EntryType.Text, string.Copy(_result), string.Copy(_result))
										{
											ClipboardOwnerTitle = clipImageTitle
										}, 0);
									}
								}
							}
							catch (Exception ex)
							{
								Log.Error($"{nameof(ManagerWindow)}.{nameof(UseCapturedScreenshot)}(ScreenCapture.{nameof(ScreenCapture.ScreenCaptureTypes)}.{nameof(ScreenCapture.ScreenCaptureTypes.ImageInfo)})[case Keys.T] ==> Error: {ex.Message}", ex);
							}
							finally
							{
								InitializeStatusBar(string.Format(Strings.ActionHasBeenPerformed, copyMenuAction.Title));
							}
						})
						{
							CurrentCulture = CultureInfo.CurrentCulture
						};
						thread.SetApartmentState(ApartmentState.STA);
						thread.Start();
					}
					else
					{
						InformationManager.ShowMessageBox(Strings.InternetIsNotAvailable, this, MessageBoxIcon.Warning, null);
					}

					break;
				}

				// Same flow as the T case; only the tag in the log message differs.
				case Keys.U:
				{
					if (WinApiManager.IsInternetAvailable())
					{
						var copyMenuAction = CopyMenuManager.GetCopyMenuAction(imageInfo.ScreenshotOptions.SelectedOption.CopyMenuActionId);

						if (copyMenuAction == null)
						{
							InformationManager.ShowMessageBox(Strings.ActionsInitializationMessage, this, MessageBoxIcon.Information, $"{Settings.FullProductName} - {Strings.ApplyAction}");
							break;
						}

						InitializeStatusBar(Strings.BackgroundActionAsRunning);
						Thread thread = new Thread(() =>
						{
							try
							{
								if (copyMenuAction.Execute(imageInfo.Image) is string _result)
								{
									if (Settings.Instance.AttachToClipboard)
									{
										ClipboardManager.SetText(string.Copy(_result));
									}
									else
									{
										ClipboardChanged(new ClipboardDataModel(EntryType.Text, string.Copy(_result), string.Copy(_result))
										{
											ClipboardOwnerTitle = clipImageTitle
										}, 0);
									}
								}
							}
							catch (Exception ex)
							{
								Log.Error($"{nameof(ManagerWindow)}.{nameof(UseCapturedScreenshot)}(ScreenCapture.{nameof(ScreenCapture.ScreenCaptureTypes)}.{nameof(ScreenCapture.ScreenCaptureTypes.ImageInfo)})[case Keys.U] ==> Error: {ex.Message}", ex);
							}
							finally
							{
								InitializeStatusBar(string.Format(Strings.ActionHasBeenPerformed, copyMenuAction.Title));
							}
						})
						{
							CurrentCulture = CultureInfo.CurrentCulture
						};
						thread.SetApartmentState(ApartmentState.STA);
						thread.Start();
					}
					else
					{
						InformationManager.ShowMessageBox(Strings.InternetIsNotAvailable, this, MessageBoxIcon.Warning, null);
					}

					break;
				}

				default: throw new ArgumentException($"{nameof(imageInfo)}.OptionsKey");
			}
		}

		/// <summary>
		/// Each Monitor event's ActionCommand is written to GifAnimatorManager.UserCommand. The
		/// window is stored in _screenRecordingWindow so CloseScreenRecordingWindow can find it.
		/// </summary>
		private void ShowScreenRecordingWindow(ScreenshotDimension screenshotDimension)
		{
			_screenRecordingWindow = new ScreenRecordingWindow(screenshotDimension, GifAnimatorManager.Seconds);
			_screenRecordingWindow.Monitor += (s, e) =>
			{
				GifAnimatorManager.UserCommand = e.ActionCommand;
			};
			_screenRecordingWindow.Show();
		}

		/// <summary>
		/// The null check and reset make repeated calls harmless.
		/// </summary>
		private void CloseScreenRecordingWindow()
		{
			if (_screenRecordingWindow != null)
			{
				_screenRecordingWindow.Close();
				_screenRecordingWindow = null;
			}
		}

		/// <summary>
		/// The window is shown on the calling thread first. The recording itself runs on a pool
		/// thread so the caller is not blocked.
		/// </summary>
		private void StartScreenRecording(ScreenshotDimension screenshotDimension)
		{
			// Show ScreenRecordingWindow
			ShowScreenRecordingWindow(screenshotDimension);

			// GifAnimatorManager screen recording
			ThreadPool.QueueUserWorkItem((thread) =>
			{
				GifAnimatorManager.StartScreenRecording(screenshotDimension);
			});
		}

		/// <summary>
		/// Fakes a single left click on the first root node, but only when that node's tag is the
		/// latest-clips folder. An empty tree or any other first node does nothing.
		/// </summary>
		private void SimulateLatestClipFolderNodeMouseClick()
		{
			if (treeViewFilter.Nodes.Count > 0)
			{
				if (treeViewFilter.Nodes[0].Tag is FolderClipModel latestClipFolderNode)
				{
					if (latestClipFolderNode.IsLatestClipFolder)
					{
						treeViewFilter_NodeMouseClick(treeViewFilter, new TreeNodeMouseClickEventArgs(treeViewFilter.Nodes[0], MouseButtons.Left, 1, 0, 0));
					}
				}
			}
		}

		/// <summary>
		/// Steps up only while the list stays empty. It clears a non-default search, then opens the
		/// latest-clips folder, and if still empty puts the documentation link on the clipboard. At
		/// the end the first item, if any, is selected and the list gets focus.
		/// </summary>
		private void PrepareManagerWindow()
		{
			if (listViewClipboardDataStore.Items.Count == 0)
			{
				if (!textBoxSearch.IsDefaultState)
				{
					// The Tag is cleared before Clear.
					textBoxSearch.Tag = null;
					textBoxSearch.Clear();
				}

				if (listViewClipboardDataStore.Items.Count == 0)
				{
					SimulateLatestClipFolderNodeMouseClick();

					if (listViewClipboardDataStore.Items.Count == 0)
					{
						ClipboardManager.SetText("https://clips.example/documentation");
					}
				}
			}

			if (listViewClipboardDataStore.Items.Count > 0)
			{
				listViewClipboardDataStore.Items[0].Selected = true;
				listViewClipboardDataStore.Select();
			}
		}


		/// <summary>
		/// Fills the placeholders in a clip's text through a dialog and copies the result. No text
		/// reaches the clipboard if extraction returns null, no placeholders are found, the dialog
		/// is not confirmed with OK, replacement fails, or the result is blank.
		/// </summary>
		private void CreateNewClipUsingPlaceholders(ClipModel clipModel)
		{
			// Create new entry 
			string text = string.Copy(clipModel.Data);

			List<Placeholder> placeholders = PlaceholdersManager.ExtractPlaceholders(text);

			if (placeholders == null)
			{
				InformationManager.ShowMessageBox(Strings.FailedToExtractPlaceholders, this, MessageBoxIcon.Stop, null);
				return;
			}

			if (placeholders.Count == 0)
			{
				InformationManager.ShowMessageBox(Strings.ClipDoesNotPlaceholders, this, MessageBoxIcon.Information, null);
				return;
			}

			PlaceholdersWindow placeholdersWindow = new PlaceholdersWindow(placeholders);
			if (placeholdersWindow.ShowDialog(this) == DialogResult.OK)
			{
				// Replacement works on the copied text and on the same placeholders list the
				// dialog was given.
				string result = PlaceholdersManager.ReplacePlaceholders(text, placeholders);
				if (result == null)
				{
					InformationManager.ShowMessageBox(Strings.FailedToReplacePlaceholders, this, MessageBoxIcon.Stop, null);
					return;
				}

				if (!(String.IsNullOrWhiteSpace(result)))
				{
					ClipboardManager.SetText(result);
				}
			}
		}

		/// <summary>
		/// With null, builds the delay submenu: items 0 to 5 seconds with the number in Tag and 0
		/// checked, a separator, and the enable toggle. With a clicked item, it works like radio
		/// buttons: every int-tagged sibling is unchecked and the clicked one checked.
		/// </summary>
		private void InitDelayToolStripMenuItems(object currentToolStripMenuItem)
		{
			if (currentToolStripMenuItem == null)
			{
				for (int i = 0; i <= 5; i++)
				{
					var menuItem = new ToolStripMenuItem()
					{
						Name = "toolStripMenuItemDelay" + i + "Seconds",
						Tag = i,
						Text = i.ToString()
					};

					if (i == 0)
					{
						menuItem.CheckState = CheckState.Checked;
					}

					menuItem.Click += delayToolStripMenuItem_Click;

					enabledScreenshotsToolStripMenuItem.DropDownItems.Add(menuItem);
				}

				enabledScreenshotsToolStripMenuItem.Image = Resources.screenshots_24x24;
				enabledScreenshotsToolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());

				var mItem = new ToolStripMenuItem()
				{
					Text = Localization.Strings.EnabledScreenshots,
					CheckState = GetEnableScreenshotsState()
				};
				
				mItem.Click += enabledScreenshotsToolStripMenuItem_Click;
					
				enabledScreenshotsToolStripMenuItem.DropDownItems.Add(mItem);

				// Greys out the delay items when the toggle is unchecked.
				EnableDisableDelayInSecondsItems(mItem);

			}
			else
			{
				var menuItem = (ToolStripMenuItem)currentToolStripMenuItem;
				var menuItemCollection = menuItem.Owner.Items;

				for (int i = 0; i < menuItemCollection.Count; i++)
				{
					if (menuItemCollection[i].Tag is int)
					{
						((ToolStripMenuItem)menuItemCollection[i]).CheckState = CheckState.Unchecked;
					}
				}

				menuItem.CheckState = CheckState.Checked;
			}
		}

		/// <summary>
		/// An int Tag is what marks a delay item, so the separator and the toggle are left alone.
		/// </summary>
		private void EnableDisableDelayInSecondsItems(ToolStripMenuItem menuItem)
		{
			var menuItemCollection = menuItem.Owner.Items;
			
			for (int i = 0; i < menuItemCollection.Count; i++)
			{
				var tag = menuItemCollection[i].Tag;

				if (tag is int)
				{
					((ToolStripMenuItem)menuItemCollection[i]).Enabled = menuItem.Checked;
				}
			}
		}

		/// <summary>
		/// Only the Details and Tile views are handled; any other view throws.
		/// </summary>
		private void InitViewToolStripMenuItems(View view)
		{
			switch (view)
			{
				case View.Details: detailsToolStripMenuItem.CheckState = CheckState.Checked; tilesToolStripMenuItem.CheckState = CheckState.Unchecked; break;
				case View.Tile: detailsToolStripMenuItem.CheckState = CheckState.Unchecked; tilesToolStripMenuItem.CheckState = CheckState.Checked; break;
				default: throw new Exception("View");
			}
		}

		/// <summary>
		/// Returns the Tag of the first checked item that has one. The enable toggle has no Tag and
		/// is skipped. Returns 0 when nothing qualifies.
		/// </summary>
		public int GetCurrentScreenshotDelay()
		{
			var itemCollection = enabledScreenshotsToolStripMenuItem.DropDown.Items;
			
			for (int i = 0; i < itemCollection.Count; i++)
			{
				if (((ToolStripMenuItem)itemCollection[i]).CheckState == CheckState.Checked && itemCollection[i].Tag != null)
				{
					return (int)itemCollection[i].Tag;
				}
			}

			return 0;
		}

		/// <summary>
		/// Blocks the calling thread while it counts down on the taskbar overlay icon. Each second
		/// shows a red disc with the remaining number. With 3 seconds it shows 3 and 2 for one
		/// second each and 1 for half a second, then clears the icon and waits another half second:
		/// 3 seconds in all. Nothing happens when seconds is 0 or less.
		/// </summary>
		private void DisplayDelay(IntPtr handle, int seconds)
		{
			// verify if screenshots is enabled
			if (seconds > 0)
			{
				SolidBrush redSolidBrush = new SolidBrush(Color.Red);
				int alpha = 255;
				Font fontArial10 = new Font("Arial", 10F);
				Color color = Color.White;
				SolidBrush brushColor = new SolidBrush(Color.FromArgb(alpha, color));
				Rectangle rect1 = new Rectangle(0, 0, 16, 16);

				for (; seconds > 0; seconds--)
				{
					var bitmap = new Bitmap(16, 16);
					using (Graphics graphics = Graphics.FromImage(bitmap))
					{
						graphics.Clear(Color.Transparent);
						graphics.FillEllipse(redSolidBrush, rect1);
						graphics.DrawString(seconds.ToString(), fontArial10, brushColor, 3F, 0F);
						graphics.Flush();

						// The overlay is set from the bitmap's HICON, and the Icon wrapper is
						// disposed once set.
						var icon = Icon.FromHandle(bitmap.GetHicon());
						WindowsAPICodePackManager.SetOverlayIcon(handle, icon, "icon");

						if (icon != null)
						{
							icon.Dispose();
						}
					}

					// en el ultimo tic se demora 0,5 segundos menos para sincronizar la salida del hilo
					if (seconds == 1)
					{
						Thread.Sleep(500);
					}
					else
					{
						Thread.Sleep(1000);
					}
				}

				if (fontArial10 != null)
				{
					fontArial10.Dispose();
				}
				
				if (brushColor != null)
				{
					brushColor.Dispose();
				}

				WindowsAPICodePackManager.SetOverlayIcon(handle, null, "icon");

				// El valor 0,5 seconds equivale a la suspencion o retraso de 0,5 segundos en la espera de la impresion de capturar la imagen en la pantalla
				Thread.Sleep(500);
			}
		}

		/// <summary>
		/// Cancels the latest-clips collector, then the saved-clips collector, and waits for each
		/// to stop before reloading everything. While waiting it polls every 500 ms and calls
		/// Application.DoEvents so the window keeps handling messages. Errors here are logged and
		/// the reload still runs.
		/// </summary>
		private void UpdateClips()
		{
			string previousStatusBarText = InitializeStatusBar(Strings.PleaseWait);

			try
			{
				// Clips collector cancel stage

				// Latest clips
				if (BackgroundWorkerManager.LatestClipsCollector.IsBusy)
				{
					BackgroundWorkerManager.LatestClipsCollector.CancelAsync();
				}

				// Wait
				while (BackgroundWorkerManager.LatestClipsCollector.IsBusy)
				{
					Thread.Sleep(500);
					Application.DoEvents();
				}

				// Saved clips
				if (BackgroundWorkerManager.SavedClipsCollector.IsBusy)
				{
					BackgroundWorkerManager.SavedClipsCollector.CancelAsync();
				}

				// Wait
				while (BackgroundWorkerManager.SavedClipsCollector.IsBusy)
				{
					Thread.Sleep(500);
					Application.DoEvents();
				}
			}
			catch (Exception ex)
			{
				Log.Error($"{nameof(ManagerWindow)}.{nameof(UpdateClips)}() ==> Error: {ex.Message}", ex);
			}

			// Clear and collect data again
			InitializeStatusBar(previousStatusBarText);

			ClearAllData();
			LoadAllClips();
		}

		/// <summary>
		/// From version 2 on, loads favorite clips and watches the favorites folder for file
		/// changes. Before that, it empties the in-memory favorites and deletes the folder's files,
		/// but only when a folder path is set.
		/// </summary>
		private void InitFavoriteClips(BackgroundWorker worker)
		{
			if (VersionsManager.IsCurrentVersionEqualsOrHigher(VersionsManager.Version.V2))
			{
				InitFavoriteClipModels(worker);

				// Add file system monitor to supervise Favorite folder
				FileSystemManager.AddFileSystemMonitor(ClipboardHistoryManager.FavoriteRootFolder.Id, ClipboardHistoryManager.FavoriteRootFolder.FolderPath);
			}
			else
			{
				// Reset structure passed to BackgroundWorker
				ClipboardHistoryManager.FavoriteRootFolder.Clips.Clear();

				// Delete existing old files (Version 1)
				if (ClipboardHistoryManager.FavoriteRootFolder.FolderPath != null)
				{
					FileManager.DeleteAllFiles(ClipboardHistoryManager.FavoriteRootFolder.FolderPath, true);
				}
			}
		}

		/// <summary>
		/// Sets the status bar and tray icon to match whether clipboard monitoring is on.
		/// Administrators get a different window icon.
		/// </summary>
		private void InitializeAppStateIcons()
		{
			// pone en el systray el icono del appstate que corresponda
			if (Settings.Instance.AttachToClipboard)
			{
				InitializeStatusBar(Strings.Done);
				// SetData is called with null and then with an empty string.
				notifyIcon.SetData(null, NotifyIconStatus.Normal);
				notifyIcon.SetData(string.Empty, NotifyIconStatus.Normal);
			}
			else
			{
				InitializeStatusBar(Strings.ClipboardMonitoringIsDisabled, Resources.clipboard_disabled_icon_20x20, Localization.Strings.ClipboardMonitoringIsDisabled);
				notifyIcon.SetData(Localization.Strings.ClipboardMonitoringIsDisabled, NotifyIconStatus.Idle);
			}

			// icon for admin user
			if (SecurityManager.IsUserAdministrator())
			{
				Icon = Resources.VelriNiaAdminIcon32;
			}
		}

		private void InitializeViewToolStripMenuItem()
		{
			// The text-size submenu is rebuilt each time the View menu opens, so its check mark
			// and label follow the current size.
			viewToolStripMenuItem.DropDown.Opening += new CancelEventHandler((s, e) =>
			{
				// Clear and initialize the text size tool strip menu item
				InitializeTextSizeToolStripMenuItem();
			});
		}
		private void InitializeTextSizeToolStripMenuItem()
		{

			// Cleared first, otherwise each opening would add a duplicate set of items.
			textSizeToolStripMenuItem.DropDownItems.Clear();
			
			// One item per entry in UIFontSizesSource, keyed by percent. The item matching
			// ApplicationFontSize is checked.
			foreach (var item in ScalingManager.UIFontSizesSource)
			{
				var percentValue = item.Key;
				var percentText = item.Value;

				var textSizeToolStripMenuItems = new ToolStripMenuItem();
				textSizeToolStripMenuItems.Tag = percentValue;
				textSizeToolStripMenuItems.Name = $"textSize{percentValue}PercentToolStripMenuItem";
				textSizeToolStripMenuItems.Text = percentText;
				textSizeToolStripMenuItems.Checked = percentValue == ScalingManager.ApplicationFontSize;
				textSizeToolStripMenuItems.Click += (s, e) =>
				{
					// Unchecks every sibling and checks the clicked item. The new size is saved
					// and applied only when it differs from the current one.
					foreach (ToolStripMenuItem menuItem in textSizeToolStripMenuItem.DropDownItems)
					{
						menuItem.Checked = false;
					}

					((ToolStripMenuItem)s).Checked = true;

					var fontSize = (int)((ToolStripMenuItem)s).Tag;

					if (ScalingManager.ApplicationFontSize != fontSize)
					{
						ScalingManager.ApplicationFontSize = fontSize;
						Settings.SaveApplicationFontSize(ScalingManager.ApplicationFontSize);
						ScalingManager.UpdateFontSize();
					}
				};
				textSizeToolStripMenuItem.DropDownItems.Add(textSizeToolStripMenuItems);
			}
			// The label shows the current percent; a size of 125 would read "... (125 %)".
			textSizeToolStripMenuItem.Text = $"{Strings.TextSize} ({ScalingManager.ApplicationFontSize} %)";
		}

		/// <summary>
		/// Runs OCR on raw bytes on a pool thread and waits for the task there. The result's first
		/// item says whether the operation worked; the second holds the text on success or an error
		/// message on failure.
		/// </summary>
		private void UseOpticalCharacterRecognition(EntryType entryType, byte[] bytes, string expectedLanguage)
		{
			// Run in background
			ThreadPool.QueueUserWorkItem((thread) =>
			{
				var asyncData = OCR.OcrSpaceManager.ExtractText(entryType, bytes, expectedLanguage);

				asyncData.Wait();

				// The result is handled on the UI thread. Found text goes to the clipboard as a
				// text clip; blank text shows "not found"; an error message is shown in the status
				// bar.
				FormHelper.ExecuteOnMainThread(this, () =>
				{
					var isExtractedText = asyncData.Result.Item1;
					var process = asyncData.Result.Item2;
					
					if (isExtractedText)
					{
						if (string.IsNullOrWhiteSpace(process))
						{
							// Has not text
							InitializeStatusBar(Strings.TextWasNotFound);
						}
						else
						{
							// Has a text
							ClipboardManager.SetClipboard(new ClipModel(EntryType.Text)
							{
								EntryObject = process
							});

							InitializeStatusBar(Strings.TextWasFound);
						}
					}
					else
					{
						// Wasn't possible run the operation, has an error message
						InitializeStatusBar(process);
					}
				});
			});
		}

		/// <summary>
		/// Runs OCR on an image on a pool thread, using a new Bitmap made from it, with the
		/// language defaulting to spa.
		/// </summary>
		private void UseOpticalCharacterRecognition(Image image, OCR.OcrSpaceLanguages language = OCR.OcrSpaceLanguages.spa)
		{
			// Run in background
			ThreadPool.QueueUserWorkItem((thread) =>
			{
				var ocrSpaceManager = new OCR.OcrSpaceManager(language);
				var response = ocrSpaceManager.DoOcr(new Bitmap(image));

				FormHelper.ExecuteOnMainThread(this, () =>
				{
					// A null response, a processing error, no parsed results, or blank text all
					// show "not found". Only the first parsed result is used, and only a non-blank
					// one is copied.
					if (response == null)
					{
						InitializeStatusBar(Strings.TextWasNotFound);
						Log.Error($"{nameof(OCR)}.OCRSpaceManager.DoOCR(Image) returned a null.");
					}
					else
					{
						if (response.IsErroredOnProcessing)
						{
							InitializeStatusBar(Strings.TextWasNotFound);

							if (string.IsNullOrWhiteSpace(response.ErrorMessage))
							{
								Log.Error($"{nameof(OCR)}.OCRSpaceManager.DoOCR(Image) contains an error.");
							}
							else
							{
								Log.Error(response.ErrorMessage);
							}
						}
						else
						{
							if (response.ParsedResults == null || response.ParsedResults.Count == 0)
							{
								InitializeStatusBar(Strings.TextWasNotFound);
							}
							else
							{
								var text = response.ParsedResults[0].ParsedText;

								if (string.IsNullOrWhiteSpace(text))
								{
									InitializeStatusBar(Strings.TextWasNotFound);
								}
								else
								{
									InitializeStatusBar(Strings.TextWasFound);
									ClipboardManager.SetClipboard(new ClipModel(EntryType.Text)
									{
										EntryObject = text
									});
								}
							}
						}
					}
				});
			});
		}

		/// <summary>
		/// Does nothing unless the list's Tag is a folder. With no selection all the folder's clips
		/// are shown, otherwise only the selected ones, in a modal viewer centered on this window.
		/// </summary>
		private void ShowImagesInThumbnailImageViewer(bool onlyImages)
		{
			if (listViewClipboardDataStore.Tag is FolderClipModel folderClipModel)
			{
				List<ClipModel> clipModels = null;

				if (listViewClipboardDataStore.SelectedItems.Count == 0)
				{
					clipModels = listViewClipboardDataStore.ClipModels;
				}
				else
				{
					clipModels = listViewClipboardDataStore.SelectedClipModels;
				}

				var thumbnailViewer = new ThumbnailViewer(folderClipModel.FolderName, clipModels, onlyImages)
				{
					StartPosition = FormStartPosition.CenterParent
				};

				thumbnailViewer.ShowDialog(this);
			}
		}
	}
}
