/*
 * Holds the state behind a production ledger screen and reports each change through
 * NotifyPropertyChanged, using the property's own name as a string. The state covers the active
 * and completed project lists, the warehouse tree, sell and buy order lists, the shopping list,
 * procurement options, task counters and an icon list. Three settings are written to the
 * "productionLedger" pane config as the user changes them: AddBlueprints as Checked,
 * WarehouseScope as Value and Procurement as LongId. The constructor loads only the blueprint flag
 * back from config. Two events let other code react: one after the blueprint flag flips, and one
 * when RefreshItem is asked to redraw a single tree node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using GalraTec.Core.Models;
using GalraTec.Core.Config;
using GalraTec.Core.UI.Workspace.Industry.Calc;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.UI.Properties;

namespace GalraTec.Core.UI.Workspace.Industry
{
    /// <summary>
    /// Backing model for the Production Ledger form: the project lists, the asset (warehouse) tree,
    /// the shopping list, and price option tables.
    /// </summary>
    internal class ProdLedgerViewModel : ViewModelBase
    {
        /// <summary>
        /// Name of the config pane that every setting below is read from or written to; the
        /// SETTING_ constants are keys inside that pane.
        /// </summary>
        internal const string PANE_SETTINGS = "productionLedger";
        internal const string SETTING_WAREHOUSE_SCOPE = "warehouseScope";
        internal const string SETTING_PROCUREMENT_PRICE = "procurementPrice";
        /// <summary>
        /// Unlike the two keys above, this one is private, so code outside this class cannot use
        /// the constant to reach the blueprint flag.
        /// </summary>
        private const string SETTING_ADD_BLUEPRINTS = "addBlueprints";
        private List<ProdLedgerTreeNode> _active;
        private List<ProdLedgerTreeNode> _completed;
        private string _listMessage;
        private string _completedListMessage;
        private List<WarehouseTreeNode> _warehouseRoots;
        private List<MarketOrdersModel> _sellOptions;
        private List<MarketOrdersModel> _buyOptions;
        private bool _addBlueprints;
        private List<ScopeOption> _warehouseScopeOptions;
        /// <summary>
        /// Starts at 0 and is not loaded from config here, so it stays 0 until something assigns
        /// WarehouseScope.
        /// </summary>
        private int _warehouseScope;
        private List<ShoppingItem> _shoppingList;
        /// <summary>
        /// Starts at 0 and is not loaded from config here, even though the setter saves it.
        /// </summary>
        private long _procurement;
        private int _tasksReady;
        private int _tasksConstrained;
        private int _tasksBlocked;
        /// <summary>
        /// Holds DateTime.MinValue until first assigned.
        /// </summary>
        private DateTime _warehouseExpires;
        /// <summary>
        /// Created by the field initializer, so the constructor body can fill it before any binding
        /// reads SmallIcons.
        /// </summary>
        private ImageList _icons = new ImageList();

        public ProdLedgerViewModel()
        {
            // Size and color depth are set before any image is added, so every image below is held
            // at 40 by 40 pixels in 32-bit color.
            _icons.ImageSize = new Size(40, 40);
            _icons.ColorDepth = ColorDepth.Depth32Bit;
            // Each image is stored under a string key, which is how list items choose their icon;
            // the first two serve as the checked and unchecked marks.
            _icons.Images.Add("unchecked", Resources.Unchecked);
            _icons.Images.Add("checked", Resources.Checked);
            _icons.Images.Add("man", Resources.manufacturing);
            _icons.Images.Add("rea", Resources.reaction);
            _icons.Images.Add("cop", Resources.copying);
            _icons.Images.Add("inv", Resources.invention);
            _icons.Images.Add("me", Resources.researchMaterial);
            _icons.Images.Add("te", Resources.researchTime);

            // The pane settings are read once, at construction; later changes made through the
            // setters write back to the same pane.
            var settings = ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings;
            // With no stored value the flag defaults to true, so blueprints are included until the
            // user turns this off.
            _addBlueprints = settings[SETTING_ADD_BLUEPRINTS].GetValueOrDefault(true);
        }
        /// <summary>
        /// A plain field, so adding or removing ids raises no change notification; it starts empty.
        /// </summary>
        internal HashSet<int> Checked = new HashSet<int>();
        /// <summary>
        /// List setters compare references, so changing the current list in place and assigning it
        /// again raises nothing; only a new list instance triggers NotifyPropertyChanged.
        /// </summary>
        public List<ProdLedgerTreeNode> ActiveProjects
        {
            get { return _active; }
            set
            {
                if (value != _active)
                {
                    _active = value;
                    NotifyPropertyChanged("ActiveProjects");
                }
            }
        }
        public List<ProdLedgerTreeNode> CompletedProjects
        {
            get { return _completed; }
            set
            {
                if (value != _completed)
                {
                    _completed = value;
                    NotifyPropertyChanged("CompletedProjects");
                }
            }
        }
        public ImageList SmallIcons
        {
            get { return _icons; }
            set
            {
                if (value != _icons)
                {
                    _icons = value;
                    NotifyPropertyChanged("SmallIcons");
                }
            }
        }
        /// <summary>
        /// String != compares contents, so setting equal text again raises no notification.
        /// </summary>
        public string EmptyListMessage
        {
            get { return _listMessage; }
            set
            {
                if (value != _listMessage)
                {
                    _listMessage = value;
                    NotifyPropertyChanged("EmptyListMessage");
                }
            }
        }
        public string CompletedEmptyListMessage
        {
            get { return _completedListMessage; }
            set
            {
                if (value != _completedListMessage)
                {
                    _completedListMessage = value;
                    NotifyPropertyChanged("CompletedEmptyListMessage");
                }
            }
        }
        /// <summary>
        /// Placeholder text shown until a project is selected and the warehouse view is filled.
        /// </summary>
        private string _warehouseMsg = "select a project to view asset levels";
        public string WarehouseMessage
        {
            get { return _warehouseMsg; }
            internal set
            {
                if (value != _warehouseMsg)
                {
                    _warehouseMsg = value;
                    NotifyPropertyChanged("WarehouseMessage");
                }
            }
        }
        public List<WarehouseTreeNode> WarehouseRoots
        {
            get { return _warehouseRoots; }
            internal set
            {
                if (value != _warehouseRoots)
                {
                    _warehouseRoots = value;
                    NotifyPropertyChanged("WarehouseRoots");
                }
            }
        }
        /// <summary>
        /// Placeholder shown until a product is selected; the price options message starts with
        /// this text.
        /// </summary>
        private string _sellOptionsMsg = "select a product to view price options";
        public string PriceOptionsMsg
        {
            get { return _sellOptionsMsg; }
            internal set
            {
                if (value != _sellOptionsMsg)
                {
                    _sellOptionsMsg = value;
                    NotifyPropertyChanged("PriceOptionsMsg");
                }
            }
        }
        /// <summary>
        /// Its backing field is declared further down, but all field initializers run before the
        /// constructor, so the first read already returns the placeholder text.
        /// </summary>
        public string ShoppingListsMsg
        {
            get { return _shoppingMsg; }
            internal set
            {
                if (value != _shoppingMsg)
                {
                    _shoppingMsg = value;
                    NotifyPropertyChanged("ShoppingListsMsg");
                }
            }
        }
        public List<MarketOrdersModel> SellOptions
        {
            get { return _sellOptions; }
            internal set
            {
                if (value != _sellOptions)
                {
                    _sellOptions = value;
                    NotifyPropertyChanged("SellOptions");
                }
            }
        }
        public List<MarketOrdersModel> BuyOptions
        {
            get { return _buyOptions; }
            internal set
            {
                if (value != _buyOptions)
                {
                    _buyOptions = value;
                    NotifyPropertyChanged("BuyOptions");
                }
            }
        }
        private string _shoppingMsg = "select a product to view shopping list";
        /// <summary>Whether to include blueprints, persisted to config.</summary>
        public bool AddBlueprints
        {
            get { return _addBlueprints; }
            set
            {
                // The order is store, notify, save to config, then raise the event, so handlers
                // see both the new value and the updated config.
                if (value != _addBlueprints)
                {
                    _addBlueprints = value;
                    NotifyPropertyChanged("AddBlueprints");
                    // save config settings
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_ADD_BLUEPRINTS].Checked = value;
                    // Raised only when the value actually changes; the handler gets no arguments
                    // and must read AddBlueprints itself.
                    IncludeBlueprintsCheckboxChanged?.Invoke();
                }
            }
        }
        /// <summary>
        /// Raised only from the AddBlueprints setter.
        /// </summary>
        internal event Action IncludeBlueprintsCheckboxChanged;
        public List<ScopeOption> WarehouseScopeOptions
        {
            get { return _warehouseScopeOptions; }
            set
            {
                if (value != _warehouseScopeOptions)
                {
                    _warehouseScopeOptions = value;
                    NotifyPropertyChanged("WarehouseScopeOptions");
                }
            }
        }
        public int WarehouseScope
        {
            get { return _warehouseScope; }
            set
            {
                // Assigning the current value skips both the notification and the config save.
                if (value != _warehouseScope)
                {
                    _warehouseScope = value;
                    NotifyPropertyChanged("WarehouseScope");
                    // save it to configuration as user sets it
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_WAREHOUSE_SCOPE].Value = value;
                }
            }
        }
        public List<ShoppingItem> ShoppingListRoot
        {
            get { return _shoppingList; }
            internal set
            {
                if (value != _shoppingList)
                {
                    _shoppingList = value;
                    NotifyPropertyChanged("ShoppingListRoot");
                }
            }
        }
        /// <summary>
        /// Starts as a single placeholder option with id 0 and text "loading...", which stays in
        /// place until a real list is assigned.
        /// </summary>
        private List<OptionItem<long>> _procOptions = new List<OptionItem<long>>() { new OptionItem<long>(0, "loading...") };
        public List<OptionItem<long>> ProcurementOptions
        {
            get { return _procOptions; }
            set
            {
                if (value != _procOptions)
                {
                    _procOptions = value;
                    NotifyPropertyChanged("ProcurementOptions");
                }
            }
        }
        public long Procurement
        {
            get { return _procurement; }
            set
            {
                // Assigning the current id skips both the notification and the config write.
                if (value != _procurement)
                {
                    _procurement = value;
                    NotifyPropertyChanged("Procurement");
                    // save it to configuration as user sets it
                    ConfigManager.GetPaneSettings(PANE_SETTINGS).Settings[SETTING_PROCUREMENT_PRICE].LongId = value;
                }
            }
        }
 
        /// <summary>
        /// These counters are only stored and announced here; whatever assigns them works out the
        /// values.
        /// </summary>
        public int TasksReady
        {
            get { return _tasksReady; }
            set
            {
                if (value != _tasksReady)
                {
                    _tasksReady = value;
                    NotifyPropertyChanged("TasksReady");
                }
            }
        }
        public int TasksConstrained
        {
            get { return _tasksConstrained; }
            set
            {
                if (value != _tasksConstrained)
                {
                    _tasksConstrained = value;
                    NotifyPropertyChanged("TasksConstrained");
                }
            }
        }
        public int TasksBlocked
        {
            get { return _tasksBlocked; }
            set
            {
                if (value != _tasksBlocked)
                {
                    _tasksBlocked = value;
                    NotifyPropertyChanged("TasksBlocked");
                }
            }
        }
        public DateTime WarehouseExpires
        {
            get { return _warehouseExpires; }
            set
            {
                // DateTime equality compares ticks, so re-assigning the same instant raises
                // nothing.
                if (value != _warehouseExpires)
                {
                    _warehouseExpires = value;
                    NotifyPropertyChanged("WarehouseExpires");
                }
            }
        }

        /// <summary>
        /// Lets the view redraw a single changed node without replacing the whole project list.
        /// </summary>
        public event Action<ProdLedgerTreeNode> TreeNodeUpdated;
        /// <summary>
        /// Passes the node straight to TreeNodeUpdated subscribers and does nothing if there are
        /// none; it raises no PropertyChanged and does not touch ActiveProjects or
        /// CompletedProjects.
        /// </summary>
        internal void RefreshItem(ProdLedgerTreeNode node)
        {
            TreeNodeUpdated?.Invoke(node);
        }

    }
}
