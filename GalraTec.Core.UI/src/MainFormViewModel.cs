/*
 * Holds the main window's bindable state for MainFormPresenter. Most properties raise
 * NotifyPropertyChanged only when the new value differs from the stored one. UpdateInfo notifies
 * on every set, while PreviewUpdateInfo, PreviewSdeUpdateInfo, SdeUpdateInfo, IconUpdateInfo and
 * UpdateInfoError never notify. The field initializers read AppState when the model is
 * constructed, so AppState must be ready before a presenter is created.
 */
using System;
using System.Collections.Generic;
using GalraTec.Core.Models;

namespace GalraTec.Core.UI
{
    internal class MainFormViewModel : ViewModelBase
    {
        // Read/Write VM...
        // ############################################################################################################
        private string _title = AppState.Get.AppTitle;
        private string _status = "Ready";
        private bool _fresh = AppState.Get.FreshDatabase;
        /// <summary>
        /// Shown only until the presenter's constructor calls SetLicenseText.
        /// </summary>
        private string _license = "Subscription Expired";


        private bool _esiSyncProgressEnabled;
        private int _esiSyncProgressValue;
        private DateTime _esiSyncDate;
        private PackageUpdateInfo _stableUpdateInfo;
        /// <summary>
        /// Backing field for UpdateDownloadProgress, which DownloadAppUpdate sets from 1 to 100.
        /// </summary>
        private int _appUpdateProgrss;
        private PackageUpdateInfo _updateInfo;
        private bool _updateInfoError;
        private NotificationType _alertType;
        private bool _showAlertPanel;
        private List<SyncProfileModel> _syncProfiles;

        // ############################################################################################################
        public bool EsiSyncProgressEnabled
        {
            get { return _esiSyncProgressEnabled; }
            set
            {
                // Repeated writes of the same value, such as a progress handler reporting an
                // unchanged percentage, raise no notification.
                if (value != _esiSyncProgressEnabled)
                {
                    _esiSyncProgressEnabled = value;
                    NotifyPropertyChanged(nameof(EsiSyncProgressEnabled));
                }
            }
        }

        public int EsiSyncProgressValue
        {
            get { return _esiSyncProgressValue; }
            set
            {
                if (value != _esiSyncProgressValue)
                {
                    _esiSyncProgressValue = value;
                    NotifyPropertyChanged(nameof(EsiSyncProgressValue));
                }
            }
        }

        /// <summary>
        /// DateTime equality compares ticks only, so a change in Kind alone does not notify.
        /// </summary>
        public DateTime EsiSyncDate
        {
            get { return _esiSyncDate; }
            set
            {
                if (value != _esiSyncDate)
                {
                    _esiSyncDate = value;
                    NotifyPropertyChanged(nameof(EsiSyncDate));
                }
            }
        }

        // Bindings...
        public string Title
        {
            get { return _title; }
            set
            {
                if (value != _title)
                {
                    _title = value;
                    NotifyPropertyChanged(nameof(Title));
                }
            }
        }

        public string StatusText
        {
            get { return _status; }
            set
            {
                if (value != _status)
                {
                    _status = value;
                    NotifyPropertyChanged(nameof(StatusText));
                }
            }
        }

        public bool FreshDatabase
        {
            get { return _fresh; }
            set
            {
                if (value != _fresh)
                {
                    _fresh = value;
                    NotifyPropertyChanged(nameof(FreshDatabase));
                }
            }
        }

        public string LicenseText
        {
            get { return _license; }
            set
            {
                if (value != _license)
                {
                    _license = value;
                    NotifyPropertyChanged(nameof(LicenseText));
                }
            }
        }

        public PackageUpdateInfo StableUpdateInfo
        {
            get { return _stableUpdateInfo; }
            set
            {
                if (value != _stableUpdateInfo)
                {
                    _stableUpdateInfo = value;
                    NotifyPropertyChanged(nameof(StableUpdateInfo));
                }
            }
        }

        public int UpdateDownloadProgress
        {
            get { return _appUpdateProgrss; }
            set
            {
                if (value != _appUpdateProgrss)
                {
                    _appUpdateProgrss = value;
                    NotifyPropertyChanged(nameof(UpdateDownloadProgress));
                }
            }
        }

        /// <summary>
        /// These are plain auto-properties. CheckUpdateInfo sets them, but bound views get no
        /// change notification.
        /// </summary>
        public PackageUpdateInfo PreviewUpdateInfo { get; internal set; }
        public PackageUpdateInfo PreviewSdeUpdateInfo { get; internal set; }
        public PackageUpdateInfo SdeUpdateInfo { get; internal set; }
        public PackageUpdateInfo IconUpdateInfo { get; internal set; }

        /// <summary>
        /// Notifies even when the same value is assigned again, including null after a failed
        /// update check.
        /// </summary>
        public PackageUpdateInfo UpdateInfo
        {
            get => _updateInfo;
            set
            {
                _updateInfo = value;
                NotifyPropertyChanged(nameof(UpdateInfo));
            }
        }

        /// <summary>
        /// Set by CheckUpdateInfo to mark a failed check. It raises no notification.
        /// </summary>
        public bool UpdateInfoError { get; set; } = false;

        public NotificationType AlertType
        {
            get => _alertType;
            // Only code in this assembly can set the alert type. AlertActionButtonClicked reads it
            // to choose its action.
            internal set
            {
                if (value != _alertType)
                {
                    _alertType = value;
                    NotifyPropertyChanged(nameof(AlertType));
                }
            }
        }

        public bool ShowAlertPanel
        {
            get => _showAlertPanel;
            set
            {
                if (value != _showAlertPanel)
                {
                    _showAlertPanel = value;
                    NotifyPropertyChanged(nameof(ShowAlertPanel));
                }
            }
        }

        /// <summary>
        /// The equality check compares list references. Changing items in place raises nothing,
        /// which is why SetDefaultProfile assigns a copy.
        /// </summary>
        public List<SyncProfileModel> SyncProfiles
        {
            get => _syncProfiles;
            set
            {
                if (value != _syncProfiles)
                {
                    _syncProfiles = value;
                    NotifyPropertyChanged(nameof(SyncProfiles));
                }
            }
        }
    }
}
