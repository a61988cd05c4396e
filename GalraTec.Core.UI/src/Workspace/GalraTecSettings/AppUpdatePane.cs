/*
 * Shows the installed and newly available app and SDE versions, and lets the user check for
 * updates, force either update, toggle preview updates and export data. The presenter does all of
 * this work. The internal constructor stores the presenter, applies the current style table, then
 * binds the controls to the presenter's view model. Each handler awaits a presenter task, and the
 * check and export handlers disable their button while the call runs.
 */
using System;
using System.Windows.Forms;
using GalraTec.Core;
using GalraTec.Core.UI;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Utils;
using WeifenLuo.WinFormsUI.Docking;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings {
	public partial class AppUpdatePane : DockContent {
		/// <summary>
		/// Handlers dereference this without a check, so the pane must be built through the
		/// internal constructor.
		/// </summary>
		private AppUpdatePresenter _presenter = null;

		private AppUpdatePane() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Chaining to this() runs InitializeComponent first, so SetStyle and BindModel find every
		/// control already created.
		/// </summary>
		internal AppUpdatePane(AppUpdatePresenter presenter) : this() {
			_presenter = presenter;
			SetStyle(StyleManager.Get.CurrentStyleTable);
			BindModel(presenter.ViewModel);
		}


		#region Style

		/// <summary>
		/// Set window style (colors and fonts)
		/// </summary>
		/// <param name="style"></param>
		private void SetStyle(StyleTable style) {
			style.MinSizeScrollPanel(scrollPanel);

			// General
			this.BackColor = style.PaneBackColor;

			// Top check button
			style.Button(checkUpdatesButton);

			// Installed version section
			style.RegionTitle(installedVersionSection);
			style.Label(appVersionLabel);
			style.Field(appVersionValue);
			style.Label(newAppVersionLabel);
			// Set after style.Label so any fore color that call applies is replaced.
			newAppVersionLabel.ForeColor = System.Drawing.Color.LawnGreen;
			style.Label(sdeVersionLabel);
			style.Field(sdeVersionValue);
			style.Label(newSdeVersionLabel);
			newSdeVersionLabel.ForeColor = System.Drawing.Color.LawnGreen;

			// Forced update section
			style.Button(forceAppUpdateButton);
			style.Button(forceSdeUpdateButton);

			// Preview update section
			style.RegionTitle(previewSection);
			style.Label(previewLabel);
			style.Checkbox(enablePreviewsCheck, false);
			style.Field(previewWarningBox);


			style.RegionTitle(dataExportSection);
			style.Field(dataExportMessage);
			style.Button(dataExportButton);
		}

		#endregion

		#region Binding
		/// <summary>
		/// Associate UI controls with view model
		/// </summary>
		/// <param name="vm"></param>
		private void BindModel(AppUpdateViewModel vm) {

			appVersionValue.Bind("Text", vm, "InstalledAppVersion", false, null, null, false);

			sdeVersionValue.Bind("Text", vm, "InstalledSdeVersion", false, null, null, false);

			newAppVersionLabel.Bind("Text", vm, "NewAppVersionText", false, null, null, false);
			newSdeVersionLabel.Bind("Text", vm, "NewSdeVersionText", false, null, null, false);

			// Changing the check through the binding or by the user raises CheckedChanged, which
			// re-runs the update check.
			enablePreviewsCheck.Bind("Checked", vm, "EnablePreviewUpdates", false, null, null, true);

			// The property is resolved by name, so this string must match the view model's
			// spelling exactly.
			previewUpdatesPanel.Bind("Visible", vm, "PreviewPanelVisibale", false, null, null, false);
		}
		#endregion


		#region Widget integration

		/// <summary>
		/// Force update check.
		/// </summary>
		private async void checkUpdatesButton_Click(object sender, EventArgs e) {
			// Disabling the button keeps repeated clicks from starting overlapping checks; finally
			// re-enables it and restores focus whether the check succeeds or fails.
			try {
				checkUpdatesButton.Enabled = false;

				await _presenter.CheckForUpdates();
			} catch (Exception ex) {
				AppState.Get.Logger.Error(ex);
				AppState.Get.App.ShowMessagebox("Update Info Unavailable", "The update information is unavailable at the monent. Try again later.", GalraTecMessageBox.IconType.Information, new DialogResult[] { DialogResult.OK });
			} finally {
				checkUpdatesButton.Enabled = true;
				checkUpdatesButton.Focus();
			}
		}


		/// <summary>
		/// Toggling this option re-runs the update check.
		/// </summary>
		private async void enablePreviewsCheck_CheckedChanged(object sender, EventArgs e) {
			// Failures here are caught without logging or a message, unlike the button handler.
			try {
				await _presenter.CheckForUpdates();
			} catch (Exception) {
			}
		}


		/// <summary>
		/// Force an SDE update.
		/// </summary>
		private async void forceSdeUpdateButton_Click(object sender, EventArgs e) {
			await _presenter.ForceSdeUpdate();
		}


		/// <summary>
		/// Force an app update.
		/// </summary>
		private async void forceAppUpdateButton_Click(object sender, EventArgs e) {
			await _presenter.ForceAppUpdate();
		}

		private async void dataExportButton_Click(object sender, EventArgs e) {
			dataExportButton.Enabled=false;
			// Finally re-enables the button even when the export throws; the exception still
			// leaves the handler.
			try {
				await _presenter.DataExport();
			} finally {
				dataExportButton.Enabled=true;	
			}
		}

		#endregion


	}
}
