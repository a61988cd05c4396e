/*
 * Holds the state behind a settings pane for ESI sync: per-module tree nodes, two sync options,
 * subscription details and a profile picker. Each tree node works out its own countdown to the
 * next sync when it is built, from a last-modified/expires pair and the chosen frequency. The view
 * model reads the sync-on-startup flag and the rest time from the "generalSettings" pane settings
 * once, in its constructor. Their setters, and the auto-renewal setter, write changes back to pane
 * settings. Every property setter raises its change notification only when the new value differs
 * from the stored one, so assigning the current value again is silent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;


namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    /// <summary>
    /// One row of the module tree; the nullable fields stay null when the constructor is given no
    /// value or no last-updated model.
    /// </summary>
    public class SyncModuleTreeNode : MyTreeNode<SyncModuleTreeNode>
    {
        public bool HasIcon;
        public string IconKey;
        public Image Icon;
        public string Name;
        public bool? Enabled;
        public SyncFrequencyEnum? Frequency;
        public TimeSpan? NextSync;
        public DateTime? LastUpdated;
        public TimeSpan? EsiRate;
        public string Description;
        public int SortOrder;
        public int IconIndex = -1;

        internal bool Locked;
        internal SyncModuleModel Module;

        public SyncModuleTreeNode(string name, bool? enabled = null,
                                                  SyncFrequencyEnum? frequency = null,
                                                  LastUpdatedModel lastUpdatedModel = null) : base()
        {
            this.Name = name;
            this.Enabled = enabled;
            this.Frequency = frequency;
            // With no model, LastUpdated is null and the whole timing block below is skipped,
            // leaving EsiRate and NextSync null.
            this.LastUpdated = lastUpdatedModel?.LastModified;

            // A LastModified of DateTime.MinValue counts as never updated, so no rate or countdown
            // is computed for it.
            if (LastUpdated.HasValue && LastUpdated > DateTime.MinValue)
            {
                // The cache lifetime the server gave, e.g. LastModified 10:00 and Expires 10:05
                // give 5 minutes.
                EsiRate = lastUpdatedModel.Expires - lastUpdatedModel.LastModified;
                var now = DateTime.UtcNow;
                if (Frequency != null)
                {
                    switch (Frequency)
                    {
                        case SyncFrequencyEnum.Match_expiry_time:
                            // Time left until expiry; it goes negative once the expiry has passed.
                            NextSync = lastUpdatedModel.Expires.Subtract(now);
                            break;
                        case SyncFrequencyEnum.Automatic:
                            NextSync = lastUpdatedModel.LastModified == DateTime.MinValue ? TimeSpan.Zero : null;
                            break;
                        case SyncFrequencyEnum.Every_hour:
                            // The next sync is the later of one hour after the last update and the
                            // expiry, so it never comes before the cached data expires. E.g.
                            // LastModified 10:00, Expires 10:05, now 10:30: Max(11:00, 10:05) -
                            // 10:30 = 30 minutes. With Expires 12:00 the result would be 1.5
                            // hours.
                            NextSync = Extentions.Max(lastUpdatedModel.LastModified.AddHours(1), lastUpdatedModel.Expires).Subtract(now);
                            break;
                        case SyncFrequencyEnum.Every_day:
                            NextSync = Extentions.Max(lastUpdatedModel.LastModified.AddDays(1), lastUpdatedModel.Expires).Subtract(now);
                            break;

                        case SyncFrequencyEnum.Every_week:
                            NextSync = Extentions.Max(lastUpdatedModel.LastModified.AddDays(7), lastUpdatedModel.Expires).Subtract(now);
                            break;
                        case SyncFrequencyEnum.Every_month:
                            NextSync = Extentions.Max(lastUpdatedModel.LastModified.AddMonths(1), lastUpdatedModel.Expires).Subtract(now);
                            break;
                        default:
                            NextSync = null;
                            break;
                    };
                    // Rebuilds the span from its day, hour, minute and second parts, dropping
                    // milliseconds and smaller ticks so the display shows whole seconds; negative
                    // spans keep their sign because each part is negative.
                    if (NextSync != null)
                        NextSync = new TimeSpan(NextSync.Value.Days, NextSync.Value.Hours, NextSync.Value.Minutes, NextSync.Value.Seconds);
                }
            }
        }
    }
    /// <summary>
    /// Backs the ESI sync settings view; CharacterChanged and SelectedProfileChanged let listeners
    /// react to character refreshes and profile picks.
    /// </summary>
    internal class EsiSyncSettingsViewModel : ViewModelBase
    {
        internal const string GeneralSettingsName = "generalSettings";
        internal const string EsiSyncOnStartupName = "esiSyncOnStartup";
        internal const string EsiSyncRestTimeName = "esiSyncRestTime";

        private bool _esiSyncOnStartup;
        private int _esiSyncRestTime;
        private string _emptyCharListMsg;
        private string _status;
        private double _balance;
        private bool _autoRenewal;
        private string _subscriptionExpires;
        private List<SyncModuleTreeNode> _modules;
        private int _selectedProfile;

        public ImageList ImageList { get; } = new ImageList();

        /// <summary>
        /// Starts with a single placeholder entry under key 0 until a real list is assigned.
        /// </summary>
        private List<OptionItem> _profileList = [new() { Key = 0, Name = "loading..." }];

        public EsiSyncSettingsViewModel()
        {
            // Images are stored under string keys, so they can be looked up by name as well as by
            // index.
            ImageList.ImageSize = new Size(38, 38);
            ImageList.ColorDepth = ColorDepth.Depth32Bit;
            ImageList.Images.Add("unchecked", Resources.Unchecked);
            ImageList.Images.Add("checked", Resources.Checked);
            ImageList.Images.Add("checkedDim", Resources.CheckedDim);
            ImageList.Images.Add("pencil", Resources.pencil_38_32);

            // Falls back to false and 12 when the stored settings hold no value.
            var ps = ConfigManager.GetPaneSettings(GeneralSettingsName);
            var s = ps.Settings;
            _esiSyncOnStartup = s[EsiSyncOnStartupName].GetValueOrDefault(false);
            _esiSyncRestTime = s[EsiSyncRestTimeName].GetValueOrDefault(12);
        }

        public bool EsiSyncOnStartup
        {
            get => _esiSyncOnStartup;
            set
            {
                // Changes are written straight into the shared pane settings as well as the field,
                // so the stored setting follows the view.
                if (value != _esiSyncOnStartup)
                {
                    _esiSyncOnStartup = value;
                    NotifyPropertyChanged(nameof(EsiSyncOnStartup));
                    var s = ConfigManager.GetPaneSettings(GeneralSettingsName).Settings;
                    s[EsiSyncOnStartupName].Checked = value;
                }
            }
        }

        public int EsiSyncRestTime
        {
            get => _esiSyncRestTime;
            set
            {
                if (value != _esiSyncRestTime)
                {
                    _esiSyncRestTime = value;
                    NotifyPropertyChanged(nameof(EsiSyncRestTime));
                    var s = ConfigManager.GetPaneSettings(GeneralSettingsName).Settings;
                    s[EsiSyncRestTimeName].Value = value;
                }
            }
        }

        /// <summary>
        /// Backed by _emptyCharListMsg.
        /// </summary>
        public string EmptyModulesListMsg
        {
            get => _emptyCharListMsg;

            set
            {
                if (_emptyCharListMsg != value)
                {
                    _emptyCharListMsg = value;
                    NotifyPropertyChanged(nameof(EmptyModulesListMsg));
                }
            }
        }

        public string SubscriptionStatus
        {
            get => _status;

            set
            {
                if (_status != value)
                {
                    _status = value;
                    NotifyPropertyChanged(nameof(SubscriptionStatus));
                }
            }
        }

        public double AccountBalance
        {
            get => _balance;

            set
            {
                if (value != _balance)
                {
                    _balance = value;
                    NotifyPropertyChanged(nameof(AccountBalance));
                }
            }
        }

        public bool AutomaticRenewal
        {
            get => _autoRenewal;

            set
            {
                if (value != _autoRenewal)
                {
                    _autoRenewal = value;
                    NotifyPropertyChanged(nameof(AutomaticRenewal));
                    // Only this subscription property is written to settings, into the
                    // "accountMgmt" pane; status, balance and expiry are held in memory alone.
                    ConfigManager.GetPaneSettings("accountMgmt").Settings["autoRenew"].Checked = value;
                }
            }
        }

        public string SubscriptionExpires
        {
            get => _subscriptionExpires;

            set
            {
                if (value != _subscriptionExpires)
                {
                    _subscriptionExpires = value;
                    NotifyPropertyChanged(nameof(SubscriptionExpires));
                }
            }
        }

        /// <summary>
        /// The check compares list references, so changing the items of the current list and
        /// assigning it again raises no notification.
        /// </summary>
        public List<SyncModuleTreeNode> ModuleList { get => _modules; internal set { if (value != _modules) { _modules = value; NotifyPropertyChanged(nameof(ModuleList)); } } }
        public event Action<short> SelectedProfileChanged;
        public List<OptionItem> ProfileList { get => _profileList; set { if (value != _profileList) { _profileList = value; NotifyPropertyChanged(nameof(ProfileList)); } } }
        public int SelectedProfile
        {
            get => _selectedProfile; set
            {
                if (value != _selectedProfile)
                {
                    _selectedProfile = value;
                    NotifyPropertyChanged(nameof(SelectedProfile));
                    // Listeners get the value cast to short, after the property notification;
                    // values outside the short range wrap around.
                    SelectedProfileChanged?.Invoke((short)value);
            }
            }
        }
        /// <summary>
        /// Only forwards the item to CharacterChanged subscribers; with none attached it does
        /// nothing.
        /// </summary>
        internal void RefreshCharacter(CharacterItem item)
        {
            CharacterChanged?.Invoke(item);
        }

        public event Action<CharacterItem> CharacterChanged;
    }
}
