/*
 * Drives the profit tracker tool by reading accounting groups and journals from the AppState
 * database and business layers and writing the results into one ProfitTrackerViewModel, which
 * notifies the pane. On a character change it rebuilds the accounting-group tree.
 * BuildInitialJournals fills the acquisitions, egress and profit journals in that order, because
 * the profit step needs both earlier results. MoveAccountingGroupMember saves a move first and
 * only then mirrors it in the tree that is already built. Most async methods start with a
 * one-millisecond delay awaited with ConfigureAwait(false), so the rest of their work does not
 * resume on the caller's context.
 */
using System.Linq;
using GalraTec.Core.Data;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Properties;
using GalraTec.Core.UI.Utils;
using GalraTec.Core.UI.Workspace.Shared;
using GalraTec.Core.Utils;

namespace GalraTec.Core.UI.Workspace.Tools
{
    internal class ProfitTrackerPresenter : PresenterBase
    {
        /// <summary>
        /// Caches prices per type id, so later lookups for the same type reuse the stored price
        /// instead of calling the business layer again.
        /// </summary>
        private Dictionary<int, PriceModel> _jitaPrices;

        /// <summary>
        /// One view model for the presenter's whole lifetime; every method writes into it, so bound
        /// controls keep the same object.
        /// </summary>
        internal ProfitTrackerViewModel TrackerViewModel { get; } = new();

        /// <summary>
        /// Both refreshes are started without being awaited, so the constructor returns before they
        /// finish.
        /// </summary>
        internal ProfitTrackerPresenter(WorkspaceSelectorBase workspace) : base(workspace)
        {
            RefreshPricesViewModel().FireAndForget();
            RefreshCalcViewModel().FireAndForget();
        }

        /// <summary>
        /// The character itself is not read; any character change just rebuilds the
        /// accounting-group tree.
        /// </summary>
        internal override Task CharacterSelected(CharacterItem characterItem)
        {
            return RefreshViewModel();
        }

        /// <summary>
        /// Builds one root node per accounting group, with that group's members as children, and
        /// then replaces AccountingGroups in a single assignment so listeners get one change
        /// notification.
        /// </summary>
        private async Task RefreshViewModel()
        {
            await Task.Delay(1).ConfigureAwait(false);

            var dbLogic = AppState.Get.DB;
            var viewModel = TrackerViewModel;

            var groups = dbLogic.GetAccountingGroups();
            var accountGroups = new List<AccountingGroupTreeNode>();

            foreach (var group in groups.Values)
            {
                var node = new AccountingGroupTreeNode
                {
                    GroupId = group.Id,
                    Name = group.Name,
                    IsDefault = group.GroupFlags.HasFlag(AccountingGroupFlags.IsDefault),
                    Children = new()
                };

                // Root ordering puts the default group first with int.MinValue and group id 0 last
                // with int.MaxValue (unless it is the default), and leaves every other group at 0;
                // member nodes sort by the numeric value of their MemberType.
                if (node.IsDefault.Value) node.SortOrder = int.MinValue;
                else if (group.Id == 0) node.SortOrder = int.MaxValue;

                accountGroups.Add(node);

                foreach (var member in group.Members.Values)
                {
                    var memberNode = new AccountingGroupTreeNode
                        { GroupId = member.GroupId, MemberId = member.MemberId, Name = member.Name, MemberType = member.MemberType, SortOrder = (int)member.MemberType};

                    node.Children.Add(memberNode);
                }
            }

            viewModel.AccountingGroups = accountGroups;
        }
        
        private async Task RefreshPricesViewModel()
        {
        }

        private async Task RefreshCalcViewModel()
        {
        }
        
        /// <summary>
        /// On a cache miss, builds a price from the business layer's Jita buy and sell values, tags
        /// it with the Jita4_4 location id and stores it. TryAdd keeps any entry stored first by
        /// another caller, but this call still returns its own locally built price.
        /// </summary>
        private PriceModel GetJitaPrice(int typeId)
        {
            if (!_jitaPrices.TryGetValue(typeId, out var price))
            {
                var jitaModel = AppState.Get.Business.GetJitaPricesForType(typeId);
                price = new()
                {
                    BuyPrice = jitaModel.JitaBuy,
                    SellPrice = jitaModel.JitaSell,
                    LocationId = WellKnownLocations.Jita4_4.ToInt()
                };
                _jitaPrices.TryAdd(typeId, price);
            }

            return price;
        }

        /// <summary>
        /// Clears all three journals first, so the view shows only the progress text in
        /// EmptyListMsg, then fills them one stage at a time; the caller's earlier message is put
        /// back at the end.
        /// </summary>
        internal async Task BuildInitialJournals()
        {
            await Task.Delay(1).ConfigureAwait(false);
            var viewModel = TrackerViewModel;
            var msg = viewModel.EmptyListMsg;

            viewModel.EmptyListMsg = "building ingress/acquisitions journal...";
            viewModel.Acquisitions = null;
            viewModel.EgressJournal = null;
            viewModel.ProfitJournal = null;
            
            var computeAcquisitions = AppState.Get.DB.ComputeAcquisitions();
            viewModel.Acquisitions = computeAcquisitions;

            viewModel.EmptyListMsg = "building egress/consumption journal...";
            var computeEgress = AppState.Get.DB.ComputeEgressJournal();
            viewModel.EgressJournal = computeEgress;

            viewModel.EmptyListMsg = "building profit journal...";
            // ToList hands ComputeProfits a separate list, so whatever it does to that list leaves
            // the list held by Acquisitions alone.
            var profitJournal = ProfitTrackerLogic.ComputeProfits(computeEgress, computeAcquisitions.ToList());

            // Each profit model becomes a parent node whose children are the acquisitions it
            // consumed.
            var profitNodes = new List<ProfitItemTreeNode>();
            foreach (var profitModel in profitJournal)
            {
                var profitNode = new ProfitItemTreeNode(profitModel);
                profitNodes.Add(profitNode);
            }

            viewModel.ProfitJournal = profitNodes;

            viewModel.EmptyListMsg = msg;
        }

        internal async Task UpdateLoyaltyOffers(LoyaltyPointModel model)
        {
        }

        /// <summary>
        /// A null model resets the header to placeholder text and the generic corporation image.
        /// Otherwise it shows the corporation's name and image, calls GetLoyaltyStoreOffers for it,
        /// and copies the last-modified and expiry times of that corporation's loyalty-store-offer
        /// cache record into the view model.
        /// </summary>
        internal async Task ModelSelected(LoyaltyPointModel model)
        {
            await Task.Delay(1).ConfigureAwait(false);
            var vm = TrackerViewModel;
            
            if (model == null)
            {
                vm.LoyaltyCorporation = "Loyalty Point Corporation";
                vm.OffersListMessage = "select loyalty point store to view offers";
                vm.LoyaltyCorpImage = Resources.corporation;
                return;
            }

            var bl = AppState.Get.Business;
            vm.LoyaltyCorporation = model.Corporation;
            vm.LoyaltyCorpImage = await bl.GetCorporationImage(model.CorporationId).ConfigureAwait(false);

            AppState.Get.Business.GetLoyaltyStoreOffers(model.CorporationId);

            var last = bl.GetLastModifiedRecord(SyncGroup.CacheLoyaltyStoreOffers,
                model.CorporationId, 0);

            vm.OfferLastUpdated = last.LastModified;
            vm.OfferExpires = last.Expires;
        }

        internal async Task ItemSelected(LoyaltyOfferModel model)
        {
            await Task.Delay(1).ConfigureAwait(false);
        }

        internal async Task CalculateProfits()
        {
            await Task.Delay(1).ConfigureAwait(false);

            var viewModel = TrackerViewModel;
            var bl = AppState.Get.Business;
            var mats = new List<LoyaltyOfferModel>();
        }

        /// <summary>
        /// Saves the changed LP price model through the business layer; the view model is not
        /// touched.
        /// </summary>
        internal async Task LpPriceModelChanged(LpPriceModel model)
        {
            await Task.Delay(1).ConfigureAwait(false);
            AppState.Get.Business.StoreLpPriceModel(model);
        }

        /// <summary>
        /// The tree changes only after the database reports a successful move. subject.MemberId
        /// must be set, which holds for the member nodes built in RefreshViewModel but not for
        /// group root nodes.
        /// </summary>
        internal void MoveAccountingGroupMember(AccountingGroupTreeNode subject, AccountingGroupTreeNode dest)
        {
            var dbLogic = AppState.Get.DB;

            if (dbLogic.MoveAccountingGroupMember(subject.MemberId.Value, subject.GroupId, dest.GroupId))
            {
                var viewModel = TrackerViewModel;

                var groups = viewModel.AccountingGroups;

                var source = groups.Find(x => x.GroupId == subject.GroupId);
                var destination = groups.Find(x => x.GroupId == dest.GroupId);

                source.Children.Remove(subject);
                destination.Children.Add(subject);

                // GroupId is updated last because the source lookup above needs the old group id.
                subject.GroupId = dest.GroupId;
            }
        }
    }
}
