/*
 * Matches each sale in the egress journal against earlier purchase lots in the ingress journal and
 * returns one profit record per sale. Lots are taken in list order. Matching consumes them: it
 * lowers each lot's Remains and removes used-up lots from the caller's ingress list, so the order
 * of the egress list decides which sale gets which lots.
 */
using GalraTec.Core.Models;
using System.Collections.Generic;

namespace GalraTec.Core
{
    internal class ProfitTrackerLogic
    {
        internal static List<ProfitModel> ComputeProfits(List<EgressModel> egressJournal, List<IngressModel> ingressJournal)
        {
            List<ProfitModel> retval = new List<ProfitModel>();

            foreach(var egress in egressJournal)
            {
                var profit = new ProfitModel()
                {
                    EgressId = egress.EgressId,
                    EgressItem = egress,
                    Date = egress.Date,
                    SellerId = egress.OwnerId,
                    SellerName = egress.OwnerName,
                    ContextId = egress.ContextId,
                    ContextType = egress.ContextType,

                };
                profit.ConsumedItems = GetIngressItems(ingressJournal, egress);

                // Example: 10 units sold at 100 with unit tax 2 give revenue 1000 and taxes 20. If
                // those 10 came from lots costing 80 with unit tax 1, cost is 800, taxes rise to
                // 30 and profit is 170. A MissingIngress part adds nothing to cost or taxes.
                var revenue = egress.UnitPrice * egress.Quantity;
                var taxes = egress.UnitTax * egress.Quantity;
                var cost = 0.0;
                foreach(var itm in profit.ConsumedItems)
                {
                    cost += itm.UnitCost * itm.Quantity;
                    taxes += itm.UnitTax * itm.Quantity;
                }

                profit.Revenue = revenue;
                profit.Cost = cost;
                profit.Taxes = taxes;
                profit.Profit = revenue - cost - taxes;

                retval.Add(profit); //THIS IS IN ORDER!
            }

            _ = CoreState.Get.DB;

            return retval;
        }

        private static List<ConsumingModel> GetIngressItems(List<IngressModel> ingressJournal, EgressModel consumer)
        {
            

            //ConsumedItems
            var retval = new List<ConsumingModel>();

            long target = consumer.Quantity;

            while(true)
            {
                // A lot qualifies only if it is dated at or before the sale, has the same type and
                // is not yet used up; List.Find returns the first such lot, so earlier list
                // positions are used first.
                var next = ingressJournal.Find(x => x.Date <= consumer.Date && x.TypeId == consumer.TypeId && x.Remains > 0);

                if (next == null)
                    break;

                // Example: selling 10 against lots with Remains 4 and then 10 takes all 4 from the
                // first lot, which is removed, leaving a target of 6. It then takes 6 from the
                // second lot, which keeps Remains 4.
                if (next.Remains >= target)
                {
                    var partial = new ConsumingModel()
                    {
                        AcquisitionId = next.AcquisitionId,
                        UnitCost = next.UnitCost,
                        UnitTax = next.UnitTax,
                        Buyer = next.OwnerName,
                        Status = TrackerStatus.Ready,
                        Quantity = target,
                        IngressItem = next,
                    };

                    retval.Add(partial);

                    next.Remains -= target;
                    if (next.Remains == 0)
                    {
                        ingressJournal.Remove(next);
                    }

                    target = 0;
                    break;
                }
                else
                {
                    var partial = new ConsumingModel()
                    {
                        AcquisitionId = next.AcquisitionId,
                        UnitCost = next.UnitCost,
                        UnitTax = next.UnitTax,
                        Buyer = next.OwnerName,
                        Status = TrackerStatus.Ready,
                        Quantity = next.Remains,
                        IngressItem = next
                    };

                    retval.Add(partial);
                    target -= next.Remains;
                    next.Remains = 0;
                    ingressJournal.Remove(next);
                }
            }


            // Any quantity that no lot could cover is recorded as a MissingIngress part with
            // acquisition id -1 and zero cost and tax, so the sale's full quantity is still
            // accounted for.
            if (target > 0)
            {
                var partial = new ConsumingModel()
                {
                    Status = TrackerStatus.MissingIngress,
                    Quantity = target,
                    AcquisitionId = -1,
                    UnitCost = 0,
                    UnitTax = 0,
                };

                retval.Add(partial);
            }

            return retval;
        }
    }
}
