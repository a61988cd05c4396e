using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Trader
{
    // base presenter for tag-limited lists authors favorites, blacklists, whitelists, priorities.
    internal abstract class TradeTagsPresenterBase : TypeListPresenterBase
    {
        /// <summary>
        /// Started once per process by the static constructor. Every tag presenter shares this one
        /// market-group tree.
        /// </summary>
        private static Task _loadMarketGroupsTask;

        static TradeTagsPresenterBase()
        {
            _loadMarketGroupsTask = Task.Run(LoadMarketGroups);
        }

        public TradeTagsPresenterBase()
        {
            // Runs after the derived constructor starts. BrowserRoots and DropDownItems stay unset
            // until the shared load has finished.
            Task.Run(LoadViewModel).FireAndForget();
        }

        private async Task LoadViewModel()
        {
            await _loadMarketGroupsTask.ConfigureAwait(false);

            ViewModel.BrowserRoots = s_browserRoots;
            ViewModel.DropDownItems = s_browserDropDown;
        }

        // load all market groups recursively.
        private static void LoadMarketGroups()
        {
            // Walks upward. With root A holding only B and B holding only an empty C, C, B and A
            // are each removed from the dictionary in turn.
            void RemoveEmptyGroup(MarketGroupModel group, Dictionary<int, MarketGroupModel> marketGroups)
            {
                marketGroups.Remove(group.MarketGroupId); // this will keep evaulating if the group will also be empty after removal. type and group can have the same id so remove the group to have an accurate count.

                if (group.ParentId is null)
                {
                    return; // root auto removed.
                }

                // Throws if a ParentId is not in the dictionary, so every parent must still be
                // present.
                var parentGroup = marketGroups[group.ParentId.Value];
                parentGroup.Children.Remove(group);

                if (parentGroup.Children.Count == 0)
                {
                    parentGroup.Children = null!;
                    RemoveEmptyGroup(parentGroup, marketGroups);
                }
            }

            var marketGroups = AppState.Get.DB.GetMarketGroups();

            var rootGroups = new List<MarketGroupModel>();
            foreach (var marketGroup in marketGroups.Values)
            {
                if (marketGroup.ParentId is null)
                {
                    rootGroups.Add(marketGroup); // grab the root element.
                    continue;
                }

                var parentGroup = marketGroups[marketGroup.ParentId.Value];
                parentGroup.Children ??= new List<MarketGroupModel>(); // start a new collection for expanding later.
                parentGroup.Children.Add(marketGroup);
            }

            // Expand group to include the <ItemType>'s tradable in each market group. Since groups and types can have the same id we create a new instance of the type and place it in the group's collection.
            var marketTypes = AppState.Get.DB.GetTradableItemTypes();
            var marketProducts = new List<MarketGroupModel>();
            foreach (var marketType in marketTypes)
            {
                if (marketGroups.TryGetValue(marketType.GroupId, out var parentGroup))
                {
                    parentGroup.Children ??= new List<MarketGroupModel>(); // start a new collection for expanding later.

                    // A product is a new node carrying TypeId, because a type id can equal a group
                    // id.
                    var product = new MarketGroupModel()
                    {
                        Name = marketType.Name,
                        TypeId = marketType.TypeId,
                        ParentId = marketType.GroupId
                    };

                    parentGroup.Children.Add(product);
                    marketProducts.Add(product);
                }
            }

            // Removing entries while enumerating Values is allowed for Dictionary in .NET Core 3.0
            // and later. An Add here would throw.
            foreach (var group in marketGroups.Values)
            {
                if (group.Children == null || group.Children.Count == 0)
                {
                    RemoveEmptyGroup(group, marketGroups);
                }
            }

            // Empty roots are already gone from the dictionary but still in this list. ToList lets
            // them be removed while looping.
            foreach (var group in rootGroups.ToList())
            {
                if (group.Children == null || group.Children.Count == 0)
                {
                    rootGroups.Remove(group);
                }
            }

            // Assigned last, so readers only ever see the finished tree.
            s_browserRoots = rootGroups;
            s_browserDropDown = marketProducts;
        }
    }
}
