/*
 * Holds the update pane's display state, and each setter raises a change notification only when
 * the value actually differs. The preview option is read from and written back to a settings
 * collection held in a static field that every instance shares.
 */
using GalraTec.Core.Config;
using GalraTec.Core.Subscription;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
	internal class AppUpdateViewModel : ViewModelBase
	{
		private string? _sdeVersion;
		/// <summary>
		/// Static initialization runs before the instance initializer on _enablePreviews reads from
		/// this collection.
		/// </summary>
		private static GalraTecConfigCollection _paneSettings = GalraTec.Core.Config.ConfigManager.GetPaneSettings("appUpdateSettings").Settings;
		private string? _newAppVersion;
		private string? _newSdeVersion;

		internal AppUpdateViewModel()
		{
		}

		/// <summary>
		/// CheckForUpdates parses its own copy of this literal, so both must change together.
		/// </summary>
		public string InstalledAppVersion { get; } = "2.1.253";
		public string? InstalledSdeVersion
		{
			get { return _sdeVersion; }
			set
			{
				if (value != _sdeVersion)
				{
					_sdeVersion = value;
					NotifyPropertyChanged();
				}
			}
		}
		public bool PreviewPanelVisibale { get; } = AppState.Get.IsEdition(GalraTecEditions.Beta);


		/// <summary>
		/// Starts from the stored setting, with false passed as the default.
		/// </summary>
		private bool _enablePreviews = _paneSettings["enablePreviewUpdates"].GetValueOrDefault(false);

		public bool EnablePreviewUpdates
		{
			get { return _enablePreviews; }
			set
			{
				if (value != _enablePreviews)
				{
					_enablePreviews = value;
					// Writes the choice into the shared settings entry, so instances created later
					// start from it.
					_paneSettings["enablePreviewUpdates"].Checked = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string? NewAppVersionText
		{
			get { return _newAppVersion; }
			internal set
			{
				if (value != _newAppVersion)
				{
					_newAppVersion = value;
					NotifyPropertyChanged();
				}
			}
		}

		public string? NewSdeVersionText
		{
			get { return _newSdeVersion; }
			internal set
			{
				if (value != _newSdeVersion)
				{
					_newSdeVersion = value;
					NotifyPropertyChanged();
				}
			}
		}
	}
}
