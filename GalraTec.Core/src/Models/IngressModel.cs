/*
 * Plain data classes for the tracker, with no logic of their own. IngressModel and
 * IngressHeadModel describe an acquisition record; the first links to consumed IngressItemModel
 * entries and the second links to one item through IngressHeadId. ProfitModel pairs an EgressModel
 * with ConsumingModel entries, and each of those can point back to the IngressModel it draws from.
 * Profit is stored as given, not computed from Cost, Revenue and Taxes here.
 */
namespace GalraTec.Core.Models
{
    public class IngressModel
    {
        public int AcquisitionId;
        public int OwnerId;
        public string OwnerName;
        public DateTime Date;
        public long ContextId;
        public TrackerContextTypes ContextType;
        public TrackerStatus Status;
        public int TypeId;
        public string TypeName;
        public long Quantity;
        public long Remains;
        public double UnitCost;
        public double UnitTax;
        public bool? BlueprintCopy;
        /// <summary>
        /// Not initialized, so it stays null until a list is assigned.
        /// </summary>
        public List<IngressItemModel> ConsumedItems;
    }

    public class IngressHeadModel
    {
        public int IngressHeadId;
        public int OwnerId;
        public DateTime Date;
        public long LocationId;
        public string LocationName;
        public long ContextId;
        public TrackerContextTypes ContextType;
        public TrackerStatus Status;
        public bool? BlueprintCopy;
        public IngressItemModel Item;
    }

    public class IngressItemModel
    {
        public int IngressId;
        public int IngressHeadId;
        public DateTime Date;
        public int TypeId;
        public string TypeName;
        public int Quantity;
        public int Remains;
        public int UnitCost;
        public int UnitTax;
    }

    public class EgressModel
    {
        public int EgressId;
        public long ContextId;
        public TrackerContextTypes ContextType;
        public int OwnerId;
        public DateTime Date;
        public int TypeId;
        public long Quantity;
        public double UnitPrice;
        public double UnitTax;
        public string OwnerName;
        public string TypeName;
        public TrackerStatus Status;
    }
    public class ProfitModel
    {
        public int EgressId;
        public DateTime Date;
        public long ContextId;
        public TrackerContextTypes ContextType;
        public int SellerId;
        public string SellerName;
        public double Cost;
        public double Revenue;
        public double Taxes;
        public double Profit;
        public EgressModel EgressItem;
        /// <summary>
        /// Like ConsumedItems above, this is null until it is assigned.
        /// </summary>
        public List<ConsumingModel> ConsumedItems;
    }

    public class ConsumingModel
    {
        public int AcquisitionId;
        public long Quantity;
        public double UnitCost;
        public double UnitTax;
        public TrackerStatus Status;
        internal IngressModel IngressItem;
        public string Buyer;
    }
}
