/*
 * Exposes general settings to the view: read-only folder paths, two promo flags cached from the
 * general pane's saved config, and pass-through flags stored on AppState. The promo setters update
 * both the cached field and the config item, while the AppState-backed properties read and write
 * AppState directly with no change notification.
 */
using System.Windows.Forms;
using GalraTec.Core.Config;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings
{
    class GeneralViewModel : ViewModelBase
    {
        internal const string GeneralSettingsName = "generalSettings";
        internal const string IndustryPromoName = "industryPromo";
        internal const string TraderPromoName = "traderPromo";
        internal const string ExternalBrowser = "externalBrowser";
        internal const string IsLinuxPropertyName = "isLinux";
        internal const string IsMacCrossoverPropertyName = "isMacCrossover";
        private bool  _industryPromo;
        private bool _traderPromo;


        public string AppFolder { get; } = AppDomain.CurrentDomain.BaseDirectory;

        public string DataFolder { get; } = AppState.Get.DataFolder;

        /// <summary>
        /// Built once by appending logs/ to AppState.Get.DataFolder with no separator added, so a
        /// data folder of data/ gives data/logs/.
        /// </summary>
        public string LogsFolder { get; } = $"{AppState.Get.DataFolder}logs/";
            
        public GeneralViewModel()
        {
            // The promo flags are read only once here, so config changes made elsewhere later do
            // not reach the cached fields.
            GalraTecConfigCollection settings = ConfigManager.GetPaneSettings(GeneralSettingsName).Settings;
            _industryPromo = settings[IndustryPromoName].GetValueOrDefault(true);
            _traderPromo = settings[TraderPromoName].GetValueOrDefault(true);
        }

        /// <summary>
        /// No equality check or notification: the value lives in AppState, so bound controls see
        /// outside changes only when they read it again.
        /// </summary>
        public bool UseExternalBrowser
        {
            get => AppState.Get.UseExternalBrowser;
            set => AppState.Get.UseExternalBrowser = value;
        }

        public bool IndustryPromo
        {
            get => _industryPromo;
            set
            {
                if (value == _industryPromo)
                    return;

                _industryPromo = value;
                NotifyPropertyChanged(nameof(IndustryPromo));
                // The config is written after the notification, so handlers that read the config
                // during the notification still see the old Checked value.
                ConfigManager.GetPaneSettings(GeneralSettingsName).Settings[IndustryPromoName].Checked = value;
            }
        }
        
        public bool TraderPromo
        {
            get => _traderPromo;
            set
            {
                if (value == _traderPromo)
                    return;

                _traderPromo = value;
                NotifyPropertyChanged(nameof(TraderPromo));
                ConfigManager.GetPaneSettings(GeneralSettingsName).Settings[TraderPromoName].Checked = value;
            }
        }

        public bool IsLinux
        {
            get => AppState.Get.IsLinux;
            set => AppState.Get.IsLinux = value;
        }

        public bool IsMacCrossover
        {
            get => AppState.Get.IsMacCrossover;
            set => AppState.Get.IsMacCrossover = value;
        }
    }
}
