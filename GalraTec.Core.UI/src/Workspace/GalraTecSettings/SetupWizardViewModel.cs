/*
 * Holds the bindable state of the setup wizard pane: paths, versions, status texts, progress
 * values, progress bar styles and visibility flags for each setup task (Sde import, station
 * trades, region stats, character update, integrity check, backup, compact), plus a list of user
 * characters and button states. Every property uses the same pattern. The getter returns a private
 * backing field. The setter writes the field and calls NotifyPropertyChanged from ViewModelBase
 * only when the new value differs, so bound controls hear about real changes only. Most setters
 * are internal; SdePath, SdeVersion, SdeStatus, StationTradesFile, StationTradesFileVersion and
 * ExitButtonEnabled can also be set from outside the assembly.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    /// <summary>
    /// User Character list item.
    /// </summary>
    public class CharacterPublicScopeItem
    {
        /// <summary>
        /// These are plain public fields, not properties, so changing one raises no notification.
        /// Only assigning a different list through UserCharacters announces a change.
        /// </summary>
        public int Order;
        public string Name;
        public string PublicOnly;
        public string UpdateClaim;
        /// <summary>
        /// Internal unlike the other fields, so code in other assemblies cannot read or set it.
        /// </summary>
        internal int CharacterId;

    }

    /// <summary>
    /// ViewModel for the Setup Wizard Pane
    /// </summary>
    internal class SetupWizardViewModel : ViewModelBase
    {
        #region Backing Fields

        private string _sdePath;
        private string _sdeVersion;
        private string _sdeStatus;
        /// <summary>
        /// Every progress counter starts at 0. Nothing in this class limits a counter to a range or
        /// ties it to a maximum.
        /// </summary>
        private int _sdeDownloadProgress = 0;
        private int _sdeUnzipProgress = 0;
        /// <summary>
        /// Each progress style starts as Continuous, the Windows Forms style that draws the bar
        /// from its value. Marquee would animate the bar whatever the value is.
        /// </summary>
        private ProgressBarStyle _importSdeProgressStyle = ProgressBarStyle.Continuous;
        private int _importSdeProgress = 0;
        private string _buttonText;
        /// <summary>
        /// Title shown until a caller assigns another one through Title.
        /// </summary>
        private string _title = "Welcome to GalraTec!";
        private string _msgText;
        /// <summary>
        /// Backs ToonUpdateVisible. Several fields here have names that differ from the properties
        /// exposing them, so search by field when tracing a property.
        /// </summary>
        private bool _updateVisiable;
        private bool _sdeVisible;
        private bool _marketTradesVisible;
        private bool _regionStatsVisible;
        /// <summary>
        /// Starting maximum for ToonUpdateProgress. With the default 100, a progress of 25 is a
        /// quarter of the way until a caller changes the maximum.
        /// </summary>
        private int _updateMax = 100;
        private int _updateProgress = 0;
        private string _marketTradesStatus;
        private string _regionStatsStatus;
        private int _regionStatsProgress = 0;
        private ProgressBarStyle _regionStatsProgressStyle = ProgressBarStyle.Continuous;
        /// <summary>
        /// The _marketTrades fields back the StationTrades properties.
        /// </summary>
        private string _marketTradesFile;
        private string _marketTradesFileVersion;
        private int _marketTradesDownloadProgress = 0;
        private int _marketTradesImportProgress = 0;
        private ProgressBarStyle _marketTradesImportProgressStyle = ProgressBarStyle.Continuous;
        private bool _integrityVisible;
        private string _integrityStatus;
        private int _integrityProgress = 0;
        private ProgressBarStyle _integrityProgressStyle = ProgressBarStyle.Continuous;
        private bool _backupVisible;
        private string _backupStatus;
        private int _backupProgress = 0;
        private ProgressBarStyle _backupProgressStyle = ProgressBarStyle.Continuous;
        private bool _compactVisible;
        private string _compactStatus;
        private int _compactProgress = 0;
        private ProgressBarStyle _compactProgressStyle = ProgressBarStyle.Continuous;
        private bool _ucCharListVisible;
        /// <summary>
        /// Stays null until a list is assigned through UserCharacters, so anything reading it must
        /// cope with no list at all.
        /// </summary>
        private List<CharacterPublicScopeItem> _ucScopeList;
        /// <summary>
        /// The setup button starts enabled and the exit button starts disabled. Callers flip these
        /// to gate the wizard's actions.
        /// </summary>
        private bool _setupButtonEnabled = true;
        private bool _exitButtonEnabled;
        private string _ucListMsg;

        #endregion

        #region Properties

        /// <summary>
        /// The setter checks first whether the value changed. For example, if SdePath is already
        /// "a" and is set to "a" again, the field is untouched and no notification fires; setting
        /// "b" stores it and notifies once. The string != operator compares contents, not
        /// references. NotifyPropertyChanged is called without a name argument.
        /// </summary>
        public string SdePath
        {
            get { return _sdePath; }
            set
            {
                if (value != _sdePath)
                {
                    _sdePath = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The setter is public like SdePath's, so code outside this assembly can set it. The
        /// version string is stored as given, with no format check.
        /// </summary>
        public string SdeVersion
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

        /// <summary>
        /// Also publicly settable. Null is stored like any other text, and assigning null when the
        /// field is already null raises nothing.
        /// </summary>
        public string SdeStatus
        {
            get { return _sdeStatus; }
            set
            {
                if (value != _sdeStatus)
                {
                    _sdeStatus = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The value is stored without clamping. A caller that passes 150 or -1 gets exactly that
        /// stored and announced, so keeping values within the bound bar's range is the caller's
        /// job.
        /// </summary>
        public int SdeDownloadProgress
        {
            get { return _sdeDownloadProgress; }
            internal set
            {
                if (value != _sdeDownloadProgress)
                {
                    _sdeDownloadProgress = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Unzip progress has its own counter separate from the download, so each step can be
        /// reported and reset on its own.
        /// </summary>
        public int SdeUnzipProgress
        {
            get { return _sdeUnzipProgress; }
            internal set
            {
                if (value != _sdeUnzipProgress)
                {
                    _sdeUnzipProgress = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Exposed under a different name from its field _importSdeProgressStyle. Enum values
        /// compare by value, so setting the current style again does nothing.
        /// </summary>
        public ProgressBarStyle SdeImportProgressStyle
        {
            get { return _importSdeProgressStyle; }
            internal set
            {
                if (value != _importSdeProgressStyle)
                {
                    _importSdeProgressStyle = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Import progress for the Sde step, separate from its download and unzip counters.
        /// </summary>
        public int SdeImportProgress
        {
            get { return _importSdeProgress; }
            internal set
            {
                if (value != _importSdeProgress)
                {
                    _importSdeProgress = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Starts null because no default label is set here, so a bound button shows nothing until
        /// a caller assigns text.
        /// </summary>
        public string ButtonText
        {
            get { return _buttonText; }
            internal set
            {
                if (value != _buttonText)
                {
                    _buttonText = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Assigning the welcome text again while it is current raises no notification, because the
        /// field already holds it.
        /// </summary>
        public string Title
        {
            get { return _title; }
            internal set
            {
                if (value != _title)
                {
                    _title = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Backed by _msgText. Set internally only.
        /// </summary>
        public string MessageText
        {
            get { return _msgText; }
            internal set
            {
                if (value != _msgText)
                {
                    _msgText = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Visibility flag backed by _updateVisiable. It starts false, like every visibility flag
        /// in this class.
        /// </summary>
        public bool ToonUpdateVisible
        {
            get { return _updateVisiable; }
            internal set
            {
                if (value != _updateVisiable)
                {
                    _updateVisiable = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Starts false, so the Sde section is hidden until a caller shows it.
        /// </summary>
        public bool SdeVisible
        {
            get { return _sdeVisible; }
            internal set
            {
                if (value != _sdeVisible)
                {
                    _sdeVisible = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Backed by _marketTradesVisible, not by a field named after station trades.
        /// </summary>
        public bool StationTradesVisible
        {
            get { return _marketTradesVisible; }
            internal set
            {
                if (value != _marketTradesVisible)
                {
                    _marketTradesVisible = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool RegionStatsVisible
        {
            get { return _regionStatsVisible; }
            internal set
            {
                if (value != _regionStatsVisible)
                {
                    _regionStatsVisible = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// No check keeps ToonUpdateProgress at or below this value. Lowering the maximum below the
        /// current progress is not rejected here.
        /// </summary>
        public int ToonUpdateMaximum
        {
            get { return _updateMax; }
            internal set
            {
                if (value != _updateMax)
                {
                    _updateMax = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Counted against ToonUpdateMaximum rather than a fixed 100, so a caller can count items.
        /// For example, it can set the maximum to 4 and the progress to 1.
        /// </summary>
        public int ToonUpdateProgress
        {
            get { return _updateProgress; }
            internal set
            {
                if (value != _updateProgress)
                {
                    _updateProgress = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string StationTradesStatus
        {
            get { return _marketTradesStatus; }
            internal set
            {
                if (value != _marketTradesStatus)
                {
                    _marketTradesStatus = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Status text for region stats. Like the other status strings, it starts null.
        /// </summary>
        public string RegionStatsStatus
        {
            get { return _regionStatsStatus; }
            internal set
            {
                if (value != _regionStatsStatus)
                {
                    _regionStatsStatus = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Region stats have a progress value and a style but no separate download and import
        /// counters.
        /// </summary>
        public int RegionStatsProgress
        {
            get { return _regionStatsProgress; }
            internal set
            {
                if (value != _regionStatsProgress)
                {
                    _regionStatsProgress = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public ProgressBarStyle RegionStatsProgressStyle
        {
            get { return _regionStatsProgressStyle; }
            internal set
            {
                if (value != _regionStatsProgressStyle)
                {
                    _regionStatsProgressStyle = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Publicly settable, like StationTradesFileVersion. The file name is stored as given, with
        /// no path check.
        /// </summary>
        public string StationTradesFile
        {
            get { return _marketTradesFile; }
            set
            {
                if (value != _marketTradesFile)
                {
                    _marketTradesFile = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Backed by _marketTradesFileVersion. No format is enforced.
        /// </summary>
        public string StationTradesFileVersion
        {
            get { return _marketTradesFileVersion; }
            set
            {
                if (value != _marketTradesFileVersion)
                {
                    _marketTradesFileVersion = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The station trades download and import each keep their own counter, as the Sde steps do.
        /// </summary>
        public int StationTradesDownloadProgress
        {
            get { return _marketTradesDownloadProgress; }
            internal set
            {
                if (value != _marketTradesDownloadProgress)
                {
                    _marketTradesDownloadProgress = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int StationTradesImportProgress
        {
            get { return _marketTradesImportProgress; }
            internal set
            {
                if (value != _marketTradesImportProgress)
                {
                    _marketTradesImportProgress = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Exposed as StationTrades but backed by _marketTradesImportProgressStyle.
        /// </summary>
        public ProgressBarStyle StationTradesImportProgressStyle
        {
            get { return _marketTradesImportProgressStyle; }
            internal set
            {
                if (value != _marketTradesImportProgressStyle)
                {
                    _marketTradesImportProgressStyle = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// The integrity, backup and compact groups each repeat the same four members: visibility,
        /// status text, progress and progress style. Every flag starts false, every progress starts
        /// 0 and every style starts Continuous.
        /// </summary>
        public bool IntegrityVisible
        {
            get { return _integrityVisible; }
            internal set
            {
                if (value != _integrityVisible)
                {
                    _integrityVisible = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string IntegrityStatus
        {
            get { return _integrityStatus; }
            internal set
            {
                if (value != _integrityStatus)
                {
                    _integrityStatus = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int IntegrityProgress
        {
            get { return _integrityProgress; }
            internal set
            {
                if (value != _integrityProgress)
                {
                    _integrityProgress = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public ProgressBarStyle IntegrityProgressStyle
        {
            get { return _integrityProgressStyle; }
            internal set
            {
                if (value != _integrityProgressStyle)
                {
                    _integrityProgressStyle = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Backup group, laid out the same as the integrity group.
        /// </summary>
        public bool BackupVisible
        {
            get { return _backupVisible; }
            internal set
            {
                if (value != _backupVisible)
                {
                    _backupVisible = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string BackupStatus
        {
            get { return _backupStatus; }
            internal set
            {
                if (value != _backupStatus)
                {
                    _backupStatus = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int BackupProgress
        {
            get { return _backupProgress; }
            internal set
            {
                if (value != _backupProgress)
                {
                    _backupProgress = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public ProgressBarStyle BackupProgressStyle
        {
            get { return _backupProgressStyle; }
            internal set
            {
                if (value != _backupProgressStyle)
                {
                    _backupProgressStyle = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Compact group, the last of the three maintenance groups with the same four-member
        /// layout.
        /// </summary>
        public bool CompactVisible
        {
            get { return _compactVisible; }
            internal set
            {
                if (value != _compactVisible)
                {
                    _compactVisible = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string CompactStatus
        {
            get { return _compactStatus; }
            internal set
            {
                if (value != _compactStatus)
                {
                    _compactStatus = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public int CompactProgress
        {
            get { return _compactProgress; }
            internal set
            {
                if (value != _compactProgress)
                {
                    _compactProgress = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public ProgressBarStyle CompactProgressStyle
        {
            get { return _compactProgressStyle; }
            internal set
            {
                if (value != _compactProgressStyle)
                {
                    _compactProgressStyle = value;
                    NotifyPropertyChanged();
                }
            }
        }
        
        /// <summary>
        /// Starts false, so the character list is hidden until shown.
        /// </summary>
        public bool UserCharacterListVisible
        {
            get { return _ucCharListVisible; }
            internal set
            {
                if (value != _ucCharListVisible)
                {
                    _ucCharListVisible = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Here != compares list references, not contents. Adding, removing or editing items in the
        /// list already assigned raises no notification. A caller must assign a different List
        /// instance for bound views to hear about it. Assigning null when a list is present does
        /// notify.
        /// </summary>
        public List<CharacterPublicScopeItem> UserCharacters
        {
            get { return _ucScopeList; }
            internal set
            {
                if (value != _ucScopeList)
                {
                    _ucScopeList = value;
                    NotifyPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Starts true, so the setup action is available from the outset until a caller disables
        /// it.
        /// </summary>
        public bool SetupButtonEnabled
        {
            get { return _setupButtonEnabled; }
            internal set
            {
                if (value != _setupButtonEnabled)
                {
                    _setupButtonEnabled = value;
                    NotifyPropertyChanged();
                }
            }
        }
        /// <summary>
        /// The setter is public, unlike SetupButtonEnabled's internal one. The flag starts false,
        /// so exit stays disabled until a caller enables it.
        /// </summary>
        public bool ExitButtonEnabled
        {
            get { return _exitButtonEnabled; }
            set
            {
                if (value != _exitButtonEnabled)
                {
                    _exitButtonEnabled = value;
                    NotifyPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Message text for the user character list, backed by _ucListMsg.
        /// </summary>
        public string UserCharactersMsg
        {
            get { return _ucListMsg; }
            internal set
            {
                if (value != _ucListMsg)
                {
                    _ucListMsg = value;
                    NotifyPropertyChanged();
                }
            }
        }

        #endregion


    }
}
