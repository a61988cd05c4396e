/*
 * Backs the account-management settings pane. It holds the subscription status, balance,
 * auto-renew flags, discount-code and incentive-program state, and the lists the view binds to.
 * Every property setter compares the new value with the stored one and raises
 * NotifyPropertyChanged only when they differ. Several setters also write the value through to the
 * "accountMgmt" pane settings in ConfigManager. The constructor builds the two image lists, reads
 * three per-type auto-renew states from the account cookie, and loads the expiry-notification
 * options from the pane settings.
 */
using System.Windows.Forms;

using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.Subscription;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    /// <summary>
    /// Plain data record for one subscription row, used by both ActiveSubscriptions and
    /// ShoppingList. It has public fields rather than notifying properties, so editing an instance
    /// in place raises no change event; the view only learns of it when a list property is
    /// reassigned.
    /// </summary>
    public class SubscriptionModel
    {
        public PurchasableSubscriptionType SubscriptionType;
        public string Name;
        public DateTime Expires;
        public bool? Check;
        public DateTime? NextBilling;
        public decimal? Amount;
        public string Period;
        public decimal?  Price;
        public decimal?  Discount;
        internal bool Locked;
    }

    /// <summary>
    /// View model for the account-management pane. It gets its change notification from
    /// ViewModelBase.NotifyPropertyChanged, which is passed the property name as a string literal,
    /// so renaming a property also means updating that literal.
    /// </summary>
    internal class AccountMgmtViewModel : ViewModelBase
    {
        /// <summary>
        /// SettingsName selects the pane's section in ConfigManager. The constants after it are
        /// keys inside that section, read in the constructor and written by the persisting setters.
        /// </summary>
        internal const string SettingsName = "accountMgmt";
        internal const string AutoRenewName = "autoRenew";
        internal const string AutoRenewIndustryName = "autoRenewIndustry";
        internal const string AutoRenewStationTraderName = "autoRenewStationTrader";
        internal const string AutoRenewRegionalTraderName = "autoRenewRegionalDayTrader";
        internal const string ExpiryNotificationpName = "subExpiryNotification";
        internal const string ExpiryDaysAheadName = "subExpiryNotifyDaysAhead";
        private string _emptyCharListMsg;
        private bool _expiryNotification;
        private int _expiryDaysAhead;
        private string _status;
        private double? _balance;
        private bool _autoRenewal;
        private bool _autoRenewIndustry;
        private bool _autoRenewStationTrader;
        private bool _autoRenewRegDayTrader;
        private string _subscriptionExpires;
        private List<AccountEntryModel> _journal;
        private List<CharacterItem> _characters;
        private string _pending;
        private string _redeemStatus;
        private bool _enableDiscountSection;
        private bool _discountCodeValid;
        /// <summary>
        /// A plain field with no change notification. The DiscountCode setter clears it to 0
        /// whenever the code text changes, so any value set elsewhere lasts only until the code is
        /// edited.
        /// </summary>
        internal int DiscountCodeAssociatedCharacter;
        private string _discountCode;
        private string _programStatus;
        private int _programCharId;
        private string _programCode;
        private bool _programLocked;
        private bool _enableIncentiveProgram;
        private List<SubscriptionModel> _activeSubs;
        private List<SubscriptionModel> _shoppingList;
        private bool _purchaseEnabled;
        private bool _enableAutoRenewButtons;
        private DateTime? _created;
        private DateTime? _modified;
        /// <summary>
        /// Holds character portraits at 95x95 pixels and 32-bit depth. It starts empty; this class
        /// never fills it.
        /// </summary>
        public ImageList PortraitList { get; } = new();

        /// <summary>
        /// Holds icons at 38x38 pixels, filled in the constructor under string keys.
        /// </summary>
        public ImageList ImageList { get; } = new();

        public AccountMgmtViewModel()
        {
            // The size and colour depth are set before any image is added, because an ImageList
            // rescales images to its ImageSize as they are added.
            PortraitList.ImageSize = new Size(95, 95);
            PortraitList.ColorDepth = ColorDepth.Depth32Bit;
            ImageList.ImageSize = new Size(38, 38);
            ImageList.ColorDepth = ColorDepth.Depth32Bit;
            // Images are added by key, and the order of adding sets their indexes. For example,
            // "unchecked" is index 0, "checked" is 1 and "total" is 7, so a view looking them up
            // by index depends on this order.
            ImageList.Images.Add("unchecked", Resources.Unchecked);
            ImageList.Images.Add("checked", Resources.Checked);
            ImageList.Images.Add("pencil", Resources.pencil_38_32);
            ImageList.Images.Add("industry", Resources.Industry);
            ImageList.Images.Add("stationtrader", Resources.stationTrade);
            ImageList.Images.Add("daytrader", Resources.regionTrade);
            ImageList.Images.Add("trial", Resources.member);
            ImageList.Images.Add("total", Resources.marketdeliveries);

            // Reads the pane's settings collection once. Both values used below come from this
            // "accountMgmt" section.
            var renewalSection = ConfigManager.GetPaneSettings(SettingsName).Settings;
            // These three auto-renew flags come from the account cookie held by
            // AppState.Get.AccountMgr, one call per subscription type. The fields are set
            // directly, so construction raises no change notifications, and the account manager
            // must already exist when this view model is built.
            _autoRenewIndustry = AppState.Get.AccountMgr.Cookie.IsAutoRenew(SubscriptionTypes.IndustryHauler);
            _autoRenewStationTrader = AppState.Get.AccountMgr.Cookie.IsAutoRenew(SubscriptionTypes.StationTrader);
            _autoRenewRegDayTrader = AppState.Get.AccountMgr.Cookie.IsAutoRenew(SubscriptionTypes.RegionalDayTrader);

            // GetValueOrDefault is given true and 7 here as the fallbacks for the notification
            // switch and the days-ahead count.
            _expiryNotification = renewalSection[ExpiryNotificationpName].GetValueOrDefault(true);
            _expiryDaysAhead = renewalSection[ExpiryDaysAheadName].GetValueOrDefault(7); // 7 days
        }

        public string EmptyCharListMsg
        {
            get => _emptyCharListMsg;
            set
            {
                // The same guard is used in every setter in this class: assigning the current
                // value again does nothing, which stops repeated notifications and feedback loops
                // between the bound controls and the view model.
                if (_emptyCharListMsg != value)
                {
                    _emptyCharListMsg = value;
                    NotifyPropertyChanged("EmptyCharListMsg");
                }
            }
        }

        public bool ExpiryNotification
        {
            get => _expiryNotification;
            set
            {
                if (value != _expiryNotification)
                {
                    _expiryNotification = value;
                    NotifyPropertyChanged("ExpiryNotification");
                    // Notifies first, then stores the new state in the settings entry's Checked
                    // flag. The stored value is what the constructor reads back as the default on
                    // the next construction.
                    ConfigManager.GetPaneSettings(SettingsName).Settings[ExpiryNotificationpName].Checked = value;
                }
            }
        }

        public int ExpiryDaysAhead
        {
            get => _expiryDaysAhead;
            set
            {
                if (value != _expiryDaysAhead)
                {
                    _expiryDaysAhead = value;
                    NotifyPropertyChanged("ExpiryDaysAhead");
                    // Persisted as the entry's Value rather than Checked, because this setting is
                    // a number of days, not a switch.
                    ConfigManager.GetPaneSettings(SettingsName).Settings[ExpiryDaysAheadName].Value = value;
                }
            }
        }

        public string SubscriptionStatus
        {
            get => _status;
            internal set
            {
                if (_status != value)
                {
                    _status = value;
                    NotifyPropertyChanged("SubscriptionStatus");
                }
            }
        }

        public double? AccountBalance
        {
            get => _balance;
            internal set
            {
                if (value != _balance)
                {
                    _balance = value;
                    NotifyPropertyChanged("AccountBalance");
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
                    NotifyPropertyChanged("AutomaticRenewal");
                    // Stored under the "autoRenew" key. The constructor does not read this key, so
                    // this field starts false on every new instance.
                    ConfigManager.GetPaneSettings(SettingsName).Settings[AutoRenewName].Checked = value;
                }
            }
        }

        public bool AutoRenewIndustry
        {
            get => _autoRenewIndustry;
            set
            {
                if (value != _autoRenewIndustry)
                {
                    _autoRenewIndustry = value;
                    NotifyPropertyChanged("AutoRenewIndustry");
                }
            }
        }

        public bool AutoRenewStationTrader
        {
            get => _autoRenewStationTrader;
            set
            {
                if (value != _autoRenewStationTrader)
                {
                    _autoRenewStationTrader = value;
                    NotifyPropertyChanged("AutoRenewStationTrader");
                    // Written to the "autoRenewStationTrader" settings entry. The constructor
                    // reads the starting value from the account cookie, not from this entry.
                    ConfigManager.GetPaneSettings(SettingsName).Settings[AutoRenewStationTraderName].Checked = value;
                }
            }
        }

        public bool AutoRenewRegionalDayTrader
        {
            get => _autoRenewRegDayTrader;
            set
            {
                if (value != _autoRenewRegDayTrader)
                {
                    _autoRenewRegDayTrader = value;
                    NotifyPropertyChanged("AutoRenewRegionalDayTrader");
                    // Written under the "autoRenewRegionalDayTrader" key after notifying.
                    ConfigManager.GetPaneSettings(SettingsName).Settings[AutoRenewRegionalTraderName].Checked = value;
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
                    NotifyPropertyChanged("SubscriptionExpires");
                }
            }
        }

        /// <summary> Account history entries. </summary>
        public List<AccountEntryModel> AccountEntries
        {
            get => _journal;
            internal set
            {
                // The comparison is by reference. Changing the existing list in place and
                // assigning it again raises no notification; a new list instance must be assigned
                // for the view to refresh.
                if (value != _journal)
                {
                    _journal = value;
                    NotifyPropertyChanged("AccountEntries");
                }
            }
        }

        public List<CharacterItem> CharacterList
        {
            get => _characters;
            internal set
            {
                if (value != _characters)
                {
                    _characters = value;
                    NotifyPropertyChanged("CharacterList");
                }
            }
        }

        /// <summary>
        /// The message shown until a caller replaces it through the internal setter.
        /// </summary>
        private string _historyMsg = "account history empty";

        public string AccountListsMsg
        {
            get => _historyMsg;
            internal set
            {
                if (value != _historyMsg)
                {
                    _historyMsg = value;
                    NotifyPropertyChanged("AccountListsMsg");
                }
            }
        }

        public string PendingBilling
        {
            get => _pending;
            internal set
            {
                if (value != _pending)
                {
                    _pending = value;
                    NotifyPropertyChanged("PendingBilling");
                }
            }
        }

        public string RedeemStatus
        {
            get => _redeemStatus;
            internal set
            {
                if (value != _redeemStatus)
                {
                    _redeemStatus = value;
                    NotifyPropertyChanged("RedeemStatus");
                }
            }
        }

        public bool EnableDiscountSection
        {
            get => _enableDiscountSection;
            internal set
            {
                if (value != _enableDiscountSection)
                {
                    _enableDiscountSection = value;
                    NotifyPropertyChanged("EnableDiscountSection");
                }
            }
        }

        public bool DiscountCodeValid
        {
            get => _discountCodeValid;
            internal set
            {
                if (value != _discountCodeValid)
                {
                    _discountCodeValid = value;
                    NotifyPropertyChanged("DiscountCodeValid");
                }
            }
        }

        public string DiscountCode
        {
            get => _discountCode;
            set
            {
                if (value != _discountCode)
                {
                    _discountCode = value;
                    NotifyPropertyChanged("DiscountCode");
                    // Any edit to the code text clears validity and the associated character. For
                    // example, typing one more letter after a code was accepted sets
                    // DiscountCodeValid to false, which raises its own notification, and resets
                    // DiscountCodeAssociatedCharacter to 0.
                    DiscountCodeValid = false;
                    DiscountCodeAssociatedCharacter = 0;
                }
            }
        }

        public string ProgramStatus
        {
            get => _programStatus;
            set
            {
                if (value != _programStatus)
                {
                    _programStatus = value;
                    NotifyPropertyChanged("ProgramStatus");
                }
            }
        }

        /// <summary>
        /// An integer character id, compared by value, so assigning the same id twice raises a
        /// single notification.
        /// </summary>
        public int ProgramCharacter
        {
            get => _programCharId;
            set
            {
                if (value != _programCharId)
                {
                    _programCharId = value;
                    NotifyPropertyChanged("ProgramCharacter");
                }
            }
        }

        public string ProgramCode
        {
            get => _programCode;
            set
            {
                if (value != _programCode)
                {
                    _programCode = value;
                    NotifyPropertyChanged("ProgramCode");
                }
            }
        }

        public bool ProgramLocked
        {
            get => _programLocked;
            set
            {
                if (value != _programLocked)
                {
                    _programLocked = value;
                    NotifyPropertyChanged("ProgramLocked");
                }
            }
        }

        public bool EnableIncentiveProgram
        {
            get => _enableIncentiveProgram;
            set
            {
                if (value != _enableIncentiveProgram)
                {
                    _enableIncentiveProgram = value;
                    NotifyPropertyChanged("EnableIncentiveProgram");
                }
            }
        }

        public List<SubscriptionModel> ActiveSubscriptions
        {
            get => _activeSubs;
            set
            {
                // Reference comparison as in AccountEntries. A replaced list notifies, while an
                // edited one does not, and neither do edits to a SubscriptionModel's fields.
                if (value != _activeSubs)
                {
                    _activeSubs = value;
                    NotifyPropertyChanged("ActiveSubscriptions");
                }
            }
        }

        public List<SubscriptionModel> ShoppingList
        {
            get => _shoppingList;
            set
            {
                if (value != _shoppingList)
                {
                    _shoppingList = value;
                    NotifyPropertyChanged("ShoppingList");
                }
            }
        }

        /// <summary>
        /// The initial text for the active-subscriptions list, kept until a caller assigns another
        /// message.
        /// </summary>
        private string _activeSubsMsg = "no subscriptions found";

        public string ActiveSubsListsMsg
        {
            get => _activeSubsMsg;
            set
            {
                if (value != _activeSubsMsg)
                {
                    _activeSubsMsg = value;
                    NotifyPropertyChanged("ActiveSubsListsMsg");
                }
            }
        }

        public bool PurchaseButtonEnabled
        {
            get => _purchaseEnabled;
            set
            {
                if (value != _purchaseEnabled)
                {
                    _purchaseEnabled = value;
                    NotifyPropertyChanged("PurchaseButtonEnabled");
                }
            }
        }

        public bool EnableAutoRenewButtons
        {
            get => _enableAutoRenewButtons;
            set
            {
                if (value != _enableAutoRenewButtons)
                {
                    _enableAutoRenewButtons = value;
                    NotifyPropertyChanged("EnableAutoRenewButtons");
                }
            }
        }

        /// <summary>
        /// Raised by RefreshCharacter rather than through NotifyPropertyChanged, so listeners get
        /// the specific CharacterItem instead of a property name.
        /// </summary>
        public event Action<CharacterItem> CharacterChanged;

        internal void RefreshCharacter(CharacterItem item)
        {
            // The property pattern copies the delegate into a local before calling it, so a
            // handler that unsubscribes between the check and the call cannot cause a null
            // invocation. With no subscribers, nothing happens.
            if (CharacterChanged is { } charChange)
                charChange(item);
        }

        public DateTime? AccountCreated
        {
            get => _created;
            set
            {
                // Lifted nullable comparison: null to null counts as equal and raises nothing,
                // while null to a date or a date to null counts as a change and notifies.
                if (value != _created)
                {
                    _created = value;
                    NotifyPropertyChanged("AccountCreated");
                }
            }
        }

        public DateTime? LastModified
        {
            get => _modified;
            set
            {
                // Follows the same nullable rule as AccountCreated; a changed timestamp notifies
                // but is not persisted anywhere.
                if (value != _modified)
                {
                    _modified = value;
                    NotifyPropertyChanged("LastModified");
                }
            }
        }
    }
}
