/*
 * Holds the bindable state of a reprocessing calculator pane: fixed option lists for facility,
 * rig, security, skills, implant and scrapmetal, the chosen value for each, and item data for
 * display (materials, comparison rows, image, name, group path, market group lists). The
 * constructor loads the chosen values from the "reprocessCalculator" pane settings, and each of
 * their setters writes a changed value back under the same key. The read keys and the write keys
 * must therefore stay spelled alike. Result data is pushed in through internal setters, and no
 * yield arithmetic happens in this class.
 */
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Workspace.Shared;

using System;
using System.Collections.Generic;

namespace GalraTec.Core.UI.Workspace.Industry
{
    /// <summary>
    /// View model for the reprocess tool. Every notifying property raises NotifyPropertyChanged
    /// with its own name as a literal string, so renaming a property means updating that string
    /// too.
    /// </summary>
    internal class ReprocessToolViewModel : ViewModelBase
    {
        #region fields

        private List<TypeMaterialModel> _materials;
        private List<CompareModel> _compare;
        private System.Drawing.Image _typeImage;
        /// <summary>
        /// The empty-list text starts as "No materials found". The type name and group path start
        /// as null until they are assigned.
        /// </summary>
        private String _listMessage = "No materials found", _typeName, _groupPath;

        private List<MarketGroupModel> _browserRoots, _itemTypes, _quickbar;

        /// <summary>
        /// Stack size defaults to 100 and is not stored in or read from the pane settings, so it
        /// resets for each new instance.
        /// </summary>
        private Decimal _stackSize = 100;

        /// <summary>
        /// The selections are stored and persisted as plain integers. Nothing here checks them
        /// against the Key values of the option lists.
        /// </summary>
        private Int32 _facility, _rig, _sec, _reprocessing, _reprocEff, _ore, _implant, _scrap;

        #endregion

        #region options

        /// <summary>
        /// Each option pairs an integer Key with a display label. The percentages appear only in
        /// the labels and are not used in any calculation in this class.
        /// </summary>
        public List<OptionItem> FacilityOptions { get; } = new List<OptionItem>
        {
            new OptionItem { Key = 0, Name = "NPC Station" },
            new OptionItem { Key = 1, Name = $"Athanor (2%)" },
            new OptionItem { Key = 2, Name = $"Tatara (5.5%)" },
            new OptionItem { Key = 3, Name = $"Other Upwell Structure" }
        };
        public List<OptionItem> RigOptions { get; } = new List<OptionItem>
        {
            new OptionItem { Key = 0, Name = "No Rig (0%)" },
            new OptionItem { Key = 1, Name = $"T1 Processing Rig (1%)" },
            new OptionItem { Key = 2, Name = $"T2 Processing Rig (3%)" }
        };
        public List<OptionItem> SecurityOptions { get; } = new List<OptionItem>
        {
            new OptionItem { Key = 0, Name = $"HiSec" },
            new OptionItem { Key = 1, Name = $"LowSec (6%)" },
            new OptionItem { Key = 2, Name = $"NullSec (12%)" }
        };
        public List<OptionItem> ReprocessingOptions { get; } = new List<OptionItem>
        {
            new OptionItem { Key = 0, Name = $"(none)" },
            new OptionItem { Key = 1, Name = $"I" },
            new OptionItem { Key = 2, Name = $"II" },
            new OptionItem { Key = 3, Name = $"III" },
            new OptionItem { Key = 4, Name = $"IV" },
            new OptionItem { Key = 5, Name = $"V" }
        };
        public List<OptionItem> ReprocessingEfficiencyOptions { get; } = new List<OptionItem>
        {
            new OptionItem { Key = 0, Name = $"(none)" },
            new OptionItem { Key = 1, Name = $"I" },
            new OptionItem { Key = 2, Name = $"II" },
            new OptionItem { Key = 3, Name = $"III" },
            new OptionItem { Key = 4, Name = $"IV" },
            new OptionItem { Key = 5, Name = $"V" }
        };
        public List<OptionItem> OreProcessingOptions { get; } = new List<OptionItem>
        {
            new OptionItem { Key = 0, Name = $"(none)" },
            new OptionItem { Key = 1, Name = $"I" },
            new OptionItem { Key = 2, Name = $"II" },
            new OptionItem { Key = 3, Name = $"III" },
            new OptionItem { Key = 4, Name = $"IV" },
            new OptionItem { Key = 5, Name = $"V" }
        };
        /// <summary>
        /// Implant keys run 0, 1, 2, 4 with no 3, so a Key is not a list position. Selecting by
        /// index instead of by Key would give a different stored value for the last entry.
        /// </summary>
        public List<OptionItem> ImplantOptions { get; } = new List<OptionItem>
        {
            new OptionItem { Key = 0, Name = $"(none)" },
            new OptionItem { Key = 1, Name = $"Beancounter RX-801" },
            new OptionItem { Key = 2, Name = $"Beancounter RX-802" },
            new OptionItem { Key = 4, Name = $"Beancounter RX-804" }
        };
        public List<OptionItem> ScrapmetalOptions { get; } = new List<OptionItem>
        {
            new OptionItem { Key = 0, Name = $"(none)" },
            new OptionItem { Key = 1, Name = $"I" },
            new OptionItem { Key = 2, Name = $"II" },
            new OptionItem { Key = 3, Name = $"III" },
            new OptionItem { Key = 4, Name = $"IV" },
            new OptionItem { Key = 5, Name = $"V" }
        };
        #endregion

        #region ctor

        public ReprocessToolViewModel()
        {
            // Fetches the pane's settings once, and every selection below is read from this one
            // collection.
            var s = ConfigManager.GetPaneSettings("reprocessCalculator").Settings;

            // Each selection takes the stored value or the given fallback. Fields are assigned
            // directly rather than through the setters, so loading raises no notifications and
            // writes nothing back.
            _facility = s["facility"].GetValueOrDefault(0);
            _rig = s["rig"].GetValueOrDefault(0);
            _sec = s["security"].GetValueOrDefault(0);
            // Both reprocessing skills fall back to 3 and ore processing to 1, while the other
            // selections fall back to 0.
            _reprocessing = s["reprocessingSkill"].GetValueOrDefault(3);
            _reprocEff = s["reprocessingEfficiencySkill"].GetValueOrDefault(3);
            _ore = s["oreProcessingSkill"].GetValueOrDefault(1);
            _implant = s["implant"].GetValueOrDefault(0);
            // The key "scrapmentalProcessingSkill" must match the one written by ScrapmetalSkill,
            // or a saved value would never be read back.
            _scrap = s["scrapmentalProcessingSkill"].GetValueOrDefault(0);
        }

        #endregion

        public String EmptyListMessage
        {
            get { return _listMessage; }
            set
            {
                // String comparison here is by value, so assigning an equal string raises no
                // notification.
                if (value != _listMessage)
                {
                    _listMessage = value;
                    NotifyPropertyChanged("EmptyListMessage");
                }
            }
        }

        public List<TypeMaterialModel> Materials
        {
            get { return _materials; }
            internal set
            {
                // List comparison is by reference. A new list with the same contents still
                // notifies, but changing the current list in place does not, so callers must
                // assign a new list for the view to refresh.
                if (value != _materials)
                {
                    _materials = value;
                    NotifyPropertyChanged("Materials");
                }
            }
        }

        public List<CompareModel> CompareList
        {
            get { return _compare; }
            internal set
            {
                if (value != _compare)
                {
                    _compare = value;
                    NotifyPropertyChanged("CompareList");
                }
            }
        }

        public System.Drawing.Image TypeImage
        {
            get { return _typeImage; }
            internal set
            {
                // Images also compare by reference, so only assigning a different Image object
                // raises a notification.
                if (value != _typeImage)
                {
                    _typeImage = value;
                    NotifyPropertyChanged("TypeImage");
                }
            }
        }

        public String TypeName
        {
            get { return _typeName; }
            internal set
            {
                if (value != _typeName)
                {
                    _typeName = value;
                    NotifyPropertyChanged("TypeName");
                }
            }
        }

        public String GroupPath
        {
            get { return _groupPath; }
            internal set
            {
                if (value != _groupPath)
                {
                    _groupPath = value;
                    NotifyPropertyChanged("GroupPath");
                }
            }
        }

        public List<MarketGroupModel> BrowserRoots
        {
            get { return _browserRoots; }
            internal set
            {
                if (value != _browserRoots)
                {
                    _browserRoots = value;
                    NotifyPropertyChanged("BrowserRoots");
                }
            }
        }

        public List<MarketGroupModel> ItemTypes
        {
            get { return _itemTypes; }
            internal set
            {
                if (value != _itemTypes)
                {
                    _itemTypes = value;
                    NotifyPropertyChanged("ItemTypes");
                }
            }
        }

        public List<MarketGroupModel> Quickbar
        {
            get { return _quickbar; }
            internal set
            {
                if (value != _quickbar)
                {
                    _quickbar = value;
                    NotifyPropertyChanged("Quickbar");
                }
            }
        }

        /// <summary>
        /// This is an auto-property with no change notification, so bindings are not told when it
        /// is assigned.
        /// </summary>
        public MarketGroupModel SelectedType
        {
            get; internal set;
        }

        public Decimal StackSize
        {
            get { return _stackSize; }
            set
            {
                // Decimal compares by value, so for example 100 and 100.0 count as equal and raise
                // nothing.
                if (value != _stackSize)
                {
                    _stackSize = value;
                    NotifyPropertyChanged("StackSize");
                }
            }
        }

        public Int32 SelectedFacility
        {
            get { return _facility; }
            set
            {
                // The field is updated and the notification raised before the settings are
                // written. An unchanged value skips both the notification and the settings write.
                if (value != _facility)
                {
                    _facility = value;
                    NotifyPropertyChanged("SelectedFacility");

                    // The settings are looked up again on each change rather than cached from the
                    // constructor.
                    ConfigManager.GetPaneSettings("reprocessCalculator").Settings["facility"].Value = value;
                }
            }
        }

        public Int32 SelectedRig
        {
            get { return _rig; }
            set
            {
                if (value != _rig)
                {
                    _rig = value;
                    NotifyPropertyChanged("SelectedRig");

                    ConfigManager.GetPaneSettings("reprocessCalculator").Settings["rig"].Value = value;
                }
            }
        }
        public Int32 SelectedSecurity
        {
            get { return _sec; }
            set
            {
                if (value != _sec)
                {
                    _sec = value;
                    NotifyPropertyChanged("SelectedSecurity");

                    // Written under "security", the same key the constructor reads into _sec.
                    ConfigManager.GetPaneSettings("reprocessCalculator").Settings["security"].Value = value;
                }
            }
        }

        public Int32 ReprocessingSkill
        {
            get { return _reprocessing; }
            set
            {
                if (value != _reprocessing)
                {
                    _reprocessing = value;
                    NotifyPropertyChanged("ReprocessingSkill");

                    ConfigManager.GetPaneSettings("reprocessCalculator").Settings["reprocessingSkill"].Value = value;
                }
            }
        }

        public Int32 ReprocessingEfficiencySkill
        {
            get { return _reprocEff; }
            set
            {
                if (value != _reprocEff)
                {
                    _reprocEff = value;
                    NotifyPropertyChanged("ReprocessingEfficiencySkill");
                    // Unlike its sibling setters, this one has no blank line before the settings
                    // write, but the order is the same: store, notify, persist.
                    ConfigManager.GetPaneSettings("reprocessCalculator").Settings["reprocessingEfficiencySkill"].Value = value;
                }
            }
        }

        public Int32 OreProcessingSkill
        {
            get { return _ore; }
            set
            {
                if (value != _ore)
                {
                    _ore = value;
                    NotifyPropertyChanged("OreProcessingSkill");

                    ConfigManager.GetPaneSettings("reprocessCalculator").Settings["oreProcessingSkill"].Value = value;
                }
            }
        }

        public Int32 Implant
        {
            get { return _implant; }
            set
            {
                if (value != _implant)
                {
                    _implant = value;
                    NotifyPropertyChanged("Implant");

                    // The stored implant value is whatever integer the binding supplies, for
                    // example 4 for the last option, not its position in ImplantOptions.
                    ConfigManager.GetPaneSettings("reprocessCalculator").Settings["implant"].Value = value;
                }
            }
        }

        public Int32 ScrapmetalSkill
        {
            get { return _scrap; }
            set
            {
                if (value != _scrap)
                {
                    _scrap = value;
                    NotifyPropertyChanged("ScrapmetalSkill");

                    // Persists under "scrapmentalProcessingSkill", the key the constructor reads,
                    // even though the property is named ScrapmetalSkill.
                    ConfigManager.GetPaneSettings("reprocessCalculator").Settings["scrapmentalProcessingSkill"].Value = value;
                }
            }
        }
    }
}
