/*
 * Holds what the profit tracker pane shows: bindable properties for status text, accounting
 * groups, the acquisition, egress and profit journals, timestamps and loyalty-store details, plus
 * the tree node types those lists use. Every setter writes its backing field and raises a change
 * notification only when the new value differs, so assigning the same value or list reference
 * again stays silent. Events such as ModelUpdated and OffersUpdated are raised through internal
 * helper methods, so only code in this assembly can fire them. ProfitItemTreeNode turns each
 * profit model into a parent row, with one child row per consumed acquisition.
 */
using System.Drawing;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Tools
{
    internal class ProfitTrackerViewModel : ViewModelBase
    {
        #region NotifyProps
        
        /// <summary>
        /// Has its own backing field and notification name, apart from EmptyListMsg below, and
        /// starts as "profit tracker empty".
        /// </summary>
        public string EmptyListMessage
        {
            get => _listMessage;
            set
            {
                if (value != _listMessage)
                {
                    _listMessage = value;
                    NotifyPropertyChanged(nameof(EmptyListMessage));
                }
            }
        }

        // acquisitions journal fields
        public string EmptyListMsg
        {
            // The presenter sets this to progress text while the journals are built and then
            // restores the value it held before.
            get => _acqEmptyMsg;
            set
            {
                if (value != _acqEmptyMsg)
                {
                    _acqEmptyMsg = value;
                    NotifyPropertyChanged(nameof(EmptyListMsg));
                }
            }
        }

        private string _listMessage = "profit tracker empty";
        private string _acqEmptyMsg = "acquisitions journal empty";

        /// <summary>
        /// List properties compare by reference, so changing the contents of a list already
        /// assigned raises nothing; a new list must be assigned for the view to hear of it.
        /// </summary>
        public List<AccountingGroupTreeNode> AccountingGroups
        {
            get => _groups;
            internal set
            {
                if (value != _groups)
                {
                    _groups = value;
                    NotifyPropertyChanged(nameof(AccountingGroups));
                }
            }
        }

        /// <summary>
        /// The presenter sets this to null before each rebuild, which notifies too, so the view
        /// clears before the new list arrives.
        /// </summary>
        public List<IngressModel> Acquisitions
        {
            get => _acquisitions;
            internal set
            {
                if (value != _acquisitions)
                {
                    _acquisitions = value;
                    NotifyPropertyChanged(nameof(Acquisitions));
                }
            }
        }

        // egress fields
        public List<EgressModel> EgressJournal
        {
            get => _egressJournal;
            internal set
            {
                if (value != _egressJournal)
                {
                    _egressJournal = value;
                    NotifyPropertyChanged(nameof(EgressJournal));
                }
            }
        }

        // profits fields
        public List<ProfitItemTreeNode> ProfitJournal
        {
            get => _profitJournal;
            internal set
            {
                if (value != _profitJournal)
                {
                    _profitJournal = value;
                    NotifyPropertyChanged(nameof(ProfitJournal));
                }
            }
        }

        #endregion

        /// <summary>
        /// Nullable comparison treats null and a time as different, so moving between them
        /// notifies; two nulls, or two equal times, do not.
        /// </summary>
        public DateTime? EsiLastUpdated
        {
            get => _esiLastUpdated;
            internal set
            {
                if (value != _esiLastUpdated)
                {
                    _esiLastUpdated = value;
                    NotifyPropertyChanged(nameof(EsiLastUpdated));
                }
            }
        }

        public DateTime? EsiExpires
        {
            get => _esiExpires;
            internal set
            {
                if (value != _esiExpires)
                {
                    _esiExpires = value;
                    NotifyPropertyChanged(nameof(EsiExpires));
                }
            }
        }

        private List<AccountingGroupTreeNode> _groups;
        private List<IngressModel> _acquisitions;
        private List<EgressModel> _egressJournal;
        private List<ProfitItemTreeNode> _profitJournal;
        private DateTime? _esiLastUpdated;
        private DateTime? _esiExpires;

        public event Action<LoyaltyPointModel> ModelUpdated;
        /// <summary>
        /// Lets code in this assembly raise ModelUpdated; with no subscribers, the null-conditional
        /// call does nothing.
        /// </summary>
        internal void ItemRefreshed(LoyaltyPointModel model)
        {
            ModelUpdated?.Invoke(model);
        }

        public string LoyaltyCorporation
        {
            get => _loyaltyCorp;
            set
            {
                if (value != _loyaltyCorp)
                {
                    _loyaltyCorp = value;
                    NotifyPropertyChanged(nameof(LoyaltyCorporation));
                }
            }
        }

        public string OffersListMessage
        {
            get => _offerMessage;
            set
            {
                if (value != _offerMessage)
                {
                    _offerMessage = value;
                    NotifyPropertyChanged(nameof(OffersListMessage));
                }
            }
        }
        private string _loyaltyCorp = "(loyalty corporation)";
        private string _offerMessage = "select loyalty point item to view offers";

        /// <summary>
        /// Images compare by reference, so a new Image object notifies even if it shows the same
        /// picture.
        /// </summary>
        public Image LoyaltyCorpImage
        {
            get => _corpImage;
            set
            {
                if (value != _corpImage)
                {
                    _corpImage = value;
                    NotifyPropertyChanged(nameof(LoyaltyCorpImage));
                }
            }
        }

        public DateTime? OfferLastUpdated
        {
            get => _offerLastUpdated;
            internal set
            {
                if (value != _offerLastUpdated)
                {
                    _offerLastUpdated = value;
                    NotifyPropertyChanged(nameof(OfferLastUpdated));
                }
            }
        }
        private Image _corpImage;
        private DateTime? _offerLastUpdated;

        public DateTime? OfferExpires
        {
            get => _offerExpires;
            internal set
            {
                if (value != _offerExpires)
                {
                    _offerExpires = value;
                    NotifyPropertyChanged(nameof(OfferExpires));
                }
            }
        }

        public Image ItemTypeImage
        {
            get => _itemImage;
            set
            {
                if (value != _itemImage)
                {
                    _itemImage = value;
                    NotifyPropertyChanged(nameof(ItemTypeImage));
                }
            }
        }

        public string ItemName
        {
            get => _itemName;
            set
            {
                if (value != _itemName)
                {
                    _itemName = value;
                    NotifyPropertyChanged(nameof(ItemName));
                }
            }
        }

        private DateTime? _offerExpires;
        private Image _itemImage;
        private string _itemName;

        public event Action<LoyaltyOfferModel> OfferUpdated;
        public event Action<List<LoyaltyOfferModel>> OffersUpdated;
        /// <summary>
        /// OfferRefreshed and OffersRefreshed raise the single-offer and whole-list events; each
        /// does nothing while it has no subscribers.
        /// </summary>
        internal void OfferRefreshed(LoyaltyOfferModel model)
        {
            OfferUpdated?.Invoke(model);
        }

        internal void OffersRefreshed(List<LoyaltyOfferModel> list)
        {
            OffersUpdated?.Invoke(list);
        }
    }

    /// <summary>
    /// Serves both levels of the accounting tree. Group roots carry GroupId, Name, IsDefault and
    /// Children; member nodes also carry MemberId and MemberType, and these stay null on roots.
    /// </summary>
    public sealed class AccountingGroupTreeNode : MyTreeNode<AccountingGroupTreeNode>
    {
        /// <summary>
        /// Changed in place when a member moves, so it always names the group whose Children hold
        /// the node.
        /// </summary>
        internal int GroupId;
        internal int? MemberId;
        public string Name;
        public int SortOrder;
        public AccountingGroupMemberType? MemberType;
        public bool? IsDefault;
    }

    /// <summary>
    /// One node type for both levels of the profit journal: parent rows describe an egress item and
    /// its totals, and child rows describe the acquisitions it consumed.
    /// </summary>
    public sealed class ProfitItemTreeNode : MyTreeNode<ProfitItemTreeNode>
    {
        // main profit item
        public int? Id;
        public DateTime? Date;
        public string Buyer;
        public string Owner;
        public string Name;
        public long Quantity;
        public double? Cost;
        public double? Revenue;
        public double? Tax;
        public double? Profit;
        public long? ContextId;
        public TrackerContextTypes? ContextType;
        public TrackerStatus? Status;


        /// <summary>
        /// Fills the parent from the egress side of the profit and adds one child per consumed
        /// item; children copy the parent's Name because the ConsumingModel constructor sets none.
        /// Buyer shows the first child's buyer plus a count of the others: three children whose
        /// first buyer is Ana give "Ana (+2)". Needs at least one consumed item. Tax and Status
        /// stay unset on parents.
        /// </summary>
        public ProfitItemTreeNode(ProfitModel item)
        {
            Id = item.EgressId;
            Date = item.Date;
            Name = item.EgressItem.TypeName;
            Owner = item.EgressItem.OwnerName;
            Quantity = item.EgressItem.Quantity;
            Cost = item.Cost;
            Revenue = item.Revenue;
            Profit = item.Profit;
            ContextId = item.ContextId;
            ContextType = item.ContextType;
            Children = [];

            foreach (var consumingModel in item.ConsumedItems)
            {
                Children.Add(new(consumingModel) { Name = Name });
            }

            Buyer = Children[0].Buyer;

            if (Children.Count == 1) Buyer = Children[0].Buyer;
            else Buyer = $"{Children[0].Buyer} (+{Children.Count - 1})";

            // Only the single-child case can leave Buyer null; with several children,
            // interpolating a null buyer gives text such as " (+1)".
            if (Buyer == null) Buyer = "missing buyer";
            
        }

        /// <summary>
        /// Cost is the line total: 4 units at a unit cost of 2.5 give 10.0. When IngressItem is
        /// null, the date, buyer and context fields stay null, while Id, quantity, cost and status
        /// are still set.
        /// </summary>
        public ProfitItemTreeNode(ConsumingModel item)
        {
            Id = item.AcquisitionId;
            Date = item.IngressItem?.Date;
            Buyer = item.IngressItem?.OwnerName;
            Quantity = item.Quantity;
            Cost = item.UnitCost * item.Quantity;
            ContextId = item.IngressItem?.ContextId;
            ContextType = item.IngressItem?.ContextType;
            Status = item.Status;
        }
    }
}
