/*
 * Drives the update pane. The constructor copies the SDE version stored in the database into the
 * view model, and CheckForUpdates asks the main presenter for update info and turns two
 * comparisons into status texts on that view model. DataExport writes the database export into a
 * zip file the user picks. ForceAppUpdate and ForceSdeUpdate make the same main-presenter call as
 * CheckForUpdates, each with a different flag set to true.
 */
using GalraTec.Core.Models;
using GalraTec.Core.Subscription;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
	class AppUpdatePresenter
	{
		internal AppUpdateViewModel ViewModel { get; set; } = new AppUpdateViewModel();

		public AppUpdatePresenter()
		{
			ViewModel.InstalledSdeVersion = AppState.Get.DB.GetEntityVersion(GuruVersionType.SDE);
		}

		internal async Task CheckForUpdates()
		{
			var versionInfo = await AppState.Get.MainPresenter.CheckUpdateInfo(false, false).ConfigureAwait(false);

			// A null result sets both texts to the unavailable message and skips every comparison.
			if (versionInfo is null)
			{
				ViewModel.NewAppVersionText = "update service unavailable";
				ViewModel.NewSdeVersionText = "update service unavailable";

				return;
			}

			// This literal matches InstalledAppVersion in the view model, and Version.Parse throws
			// on a malformed remote string; for example, 2.1.253 against 2.2.0 gives a negative
			// CompareTo, so "new version available".
			var installedAppVersion = Version.Parse("2.1.253");
			var newAppVersion = Version.Parse(versionInfo.Version);

			ViewModel.NewAppVersionText = installedAppVersion.CompareTo(newAppVersion) switch
			{
				> 0 => "running preview version",
				< 0 => "new version available",
				_ => "application is up to date",
			};

			var installeSdeVersion = AppState.Get.MainViewModel.SdeUpdateInfo;

			if (installeSdeVersion is null)
			{
				ViewModel.NewSdeVersionText = "update service unavailable";
				return;
			}

			// This is the SDE version stored in the database, used as the left operand against the
			// version in SdeUpdateInfo, so a positive string comparison, where the local value
			// sorts later, reports a preview.
			var newSdeVersion = AppState.Get.DB.GetEntityVersion(GuruVersionType.SDE);

			ViewModel.NewSdeVersionText =
				string.Compare(newSdeVersion, installeSdeVersion.Version) switch
				{
					> 0 => "running preview sde version",
					< 0 => "new sde version available",
					_ => "sde is up to date",
				};
		}

		internal async Task DataExport()
		{
			var path = Path.Combine(AppState.Get.DataFolder, "data-export");

			// Creates the default folder when it is absent and leaves an existing one as it is.
			Directory.CreateDirectory(path);

			using var dialog = new SaveFileDialog()
			{
				SupportMultiDottedExtensions = true,
				OverwritePrompt = true,
				CheckWriteAccess = true,
				DefaultExt = "zip",
				Filter = "GalraTec Data Export|*.zip",
				AddExtension = true,
				AddToRecent = true,
				Title = "GalraTec! Data Export",
				ValidateNames = true,
				InitialDirectory = path,
				FileName = $"data-export-{DateTime.UtcNow:yyyy-MM-dd}",
			};

			if (dialog.ShowDialog() is DialogResult.OK)
			{
				using var exportFile = dialog.OpenFile();

				if (exportFile is not null)
				{
					// If the export throws, no message is shown, and the finally block still
					// closes the stream before the exception propagates.
					try
					{
						await AppState.Get.DB.ExportDataAsync(exportFile).ConfigureAwait(false);

						AppState.Get.MainPresenter.ShowMessagebox(
							"GalraTec! Data Export",
							"Data was successfully exported.",
							GalraTecMessageBox.IconType.Information,
							DialogResult.OK);
					}
					finally
					{
						exportFile.Close();
					}
				}
			}
		}

		/// <summary>
		/// Passes true only as the first flag, where CheckForUpdates passes false for both.
		/// </summary>
		internal Task ForceAppUpdate() => AppState.Get.MainPresenter.CheckUpdateInfo(true, false);

		internal Task ForceSdeUpdate() => AppState.Get.MainPresenter.CheckUpdateInfo(false, true);
	}
}
