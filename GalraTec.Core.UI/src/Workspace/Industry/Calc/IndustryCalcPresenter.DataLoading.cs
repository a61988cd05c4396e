/*
 * Loads and refreshes the industry calculator's data. One part drains queues of tree nodes and
 * shopping items that lack icons, downloading each icon and refreshing the view model row when the
 * download succeeds. Another part reacts to asset updates and to finished ESI syncs by reloading
 * the warehouse, trade and supply volumes and hub prices. InitializeWork starts the slow lookups
 * (industry models, adjusted prices, packaged volumes, size sets) as parallel tasks, fills every
 * option list in the view model, and sets "calculator ready" only after those tasks have all
 * finished.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalraTec.Core.Config;
using GalraTec.Core.Models;
using GalraTec.Core.UI.Navigation;
using GalraTec.Core.UI.Style;
using GalraTec.Core.UI.Workspace.Shared;

namespace GalraTec.Core.UI.Workspace.Industry.Calc;

internal partial class IndustryCalcPresenter : PresenterBase
{
    /// <summary>
    /// Single consumer of _missingIconQueue, which is drained until it is empty. Relic blueprints,
    /// other blueprints and non-blueprint items each use their own download call. A failed download
    /// leaves HasIcon unset and is not queued again.
    /// </summary>
    private async Task FetchMissingIcons()
    {
        IndustryCalcViewModel vm = ViewModel;

        while (_missingIconQueue.TryDequeue(out IndustryCalcTreeNode? node))
        {
            bool success = false;
            if (node.IsBlueprint)
            {
                if (node.MetaGroup == MetaGroupEnum.Relic)
                {
                    success = await AppState.Get.Business.DownloadMissingRelicIcons(node.TypeId).ConfigureAwait(false);
                }
                else
                {
                    success = await AppState.Get.Business.DownloadMissingBlueprintIcons(node.TypeId).ConfigureAwait(false);
                }
            }
            else
            {
                success = await AppState.Get.Business.DownloadMissingAssetIcon(node.TypeId).ConfigureAwait(false);
            }

            if (success)
            {
                node.HasIcon = true;
                // Runs on a thread-pool thread because of ConfigureAwait(false), so the view
                // model's refresh is called off the UI thread.
                vm.RefreshCalcNode(node);
            }
        }
    }

    internal void SignalMissingShoppingIcon(ShoppingItem node)
    {
        // Queues first and then starts a drain task only if the previous one has completed, so
        // normally one FetchMissingShoppingIcons loop consumes the queue at a time.
        _missingShoppingIconQueue.Enqueue(node);
        if (_missingShoppingIconsTask.IsCompleted)
        {
            _missingShoppingIconsTask = Task.Run(FetchMissingShoppingIcons);
        }
    }

    /// <summary>
    /// Shopping items carry no blueprint or meta-group flag, so the download call is picked by
    /// substrings of the item name. Names containing "Blueprint" take the blueprint path, "Intact"
    /// or "Malfunctioning" take the relic path, and all others take the asset path.
    /// </summary>
    private async Task FetchMissingShoppingIcons()
    {
        IndustryCalcViewModel vm = ViewModel;

        while (_missingShoppingIconQueue.TryDequeue(out ShoppingItem? item))
        {
            bool success = false;
            if (item.Name.Contains("Blueprint"))
            {
                success = await AppState.Get.Business.DownloadMissingBlueprintIcons(item.TypeId).ConfigureAwait(false);
            }
            else if (item.Name.Contains("Intact") || item.Name.Contains("Malfunctioning") || item.Name.Contains("Intact"))
            {
                success = await AppState.Get.Business.DownloadMissingRelicIcons(item.TypeId).ConfigureAwait(false);
            }
            else
            {
                success = await AppState.Get.Business.DownloadMissingAssetIcon(item.TypeId).ConfigureAwait(false);
            }

            if (success)
            {
                item.HasIcon = true;
                vm.RefreshShoppingItem(item);
            }
        }
    }

    /// <summary>
    /// An async void event handler, so the whole body is wrapped in try/catch; an exception
    /// escaping it would not reach any caller. Reloads are skipped during an ESI sync because
    /// Business_EsiSyncCompleted reloads the warehouse when the sync ends.
    /// </summary>
    private async void Business_AssetsUpdated(int ownerId)
    {
        if (AppState.Get.EsiSyncRunning)
        {
            return;
        }

        try
        {
            bool reload;
            // Scope keys: -3 and -2 match the current corporation or character. Other keys below
            // 1000000 are looked up directly in _groups as accounting group ids. Larger keys are
            // asset scope ids, resolved to their group through _scopes before the membership
            // check.
            switch (ViewModel.WarehouseScope)
            {
                case -3 when ownerId == CurrentCorporationId:
                    reload = true;
                    break;
                case -2 when ownerId == CurrentCharacterId:
                    reload = true;
                    break;
                case < 1000000:
                    reload = _groups[ViewModel.WarehouseScope].Members.ContainsKey(ownerId);
                    break;
                default:
                    reload = _groups[_scopes[ViewModel.WarehouseScope].GroupId].Members.ContainsKey(ownerId);
                    break;
            }

            if (reload)
            {
                await _warehouse.Reload().ConfigureAwait(false);
                UpdateWarehouseExpires();
            }
        }
        catch (Exception ex)
        {
            AppState.Get.Logger.Error($"Industry Calculator: Failed reloading Warehouse Levels", ex);
        }
    }

    private async void Business_EsiSyncCompleted()
    {
        try
        {
            AppState.Get.Logger.Info("Industry Calculator: Reloading caches after Esi Sync");
            // The warehouse reload, the two volume queries and both hub price preloads are all
            // started before anything is awaited, so they run concurrently.
            Task warehouseTask = _warehouse.Reload();
            UpdateWarehouseExpires();
            _warehouse.LoadReservedAssets();
            _tradeVolTask = Task.Run(GetTradeVolumeAsync);
            _supplyVolTask = Task.Run(GetSupplyVolumeAsync);
            Task procHubPriceTask = _priceCache.PreloadHubPrices(Math.Abs(ViewModel.Procurement));
            Task salesHubPriceTask = _priceCache.PreloadHubPrices(Math.Abs(ViewModel.Sales));

            // WhenAll rethrows the first failure, which the catch below logs, and the cached
            // volumes then keep their old values.
            await Task.WhenAll(
                warehouseTask,
                _tradeVolTask,
                _supplyVolTask,
                procHubPriceTask,
                salesHubPriceTask
            ).ConfigureAwait(false);

            // Both tasks have already completed at this point, so these awaits only unwrap their
            // results into the fields.
            _tradeVolume = await _tradeVolTask.ConfigureAwait(false);
            _supplyVolume = await _supplyVolTask.ConfigureAwait(false);
            AppState.Get.Logger.Info("Industry Calculator: Cache reload completed successfully after Esi Sync.");
        }
        catch (Exception ex)
        {
            AppState.Get.Logger.Error("Industry Calculator: Failed reloading caches after Esi Sync", ex);
        }
    }

    private async Task<Dictionary<int, decimal>> GetTradeVolumeAsync()
    {
        // The null-forgiving Find relies on ViewModel.Sales being one of _marketOptions, which
        // InitializeWork ensures by only choosing keys built from that list.
        MarketOptionModel market = _marketOptions.Find(x => x.MarketId == ViewModel.Sales)!;
        // Averages trade volume over the last 180 days of market history for the sales market's
        // region.
        DateTime start = DateTime.UtcNow.AddDays(-180);

        Stopwatch sw = Stopwatch.StartNew();
        Dictionary<int, decimal> tradeVols = AppState.Get.Business.GetIndustryProductAvgTradeVolumes(market.RegionId, start);
        sw.Stop();
        TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
        AppState.Get.Logger.Info("Industry Calculator: GetIndustryProductAvgTradeVolumes", new { ts, market.Region });
        return tradeVols;
    }

    private async Task<Dictionary<int, decimal>> GetSupplyVolumeAsync()
    {
        MarketOptionModel market = _marketOptions.Find(x => x.MarketId == ViewModel.Sales)!;

        Stopwatch sw = Stopwatch.StartNew();
        // The sign of the market id is stripped before the supply query, as it is for the hub
        // price preloads.
        Dictionary<int, decimal> supplyVols = AppState.Get.DB.GetMarketSupply(Math.Abs(market.MarketId));
        sw.Stop();
        TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
        AppState.Get.Logger.Info("Industry Calculator: GetIndustryProductSupplyVolumes", new { ts, market.Region });
        return supplyVols;
    }

    private async Task<HashSet<int>> GetIndustryProductsWithUpdatedMarketStatsAsync()
    {
        MarketOptionModel market = _marketOptions.Find(x => x.MarketId == ViewModel.Sales)!;
        // Uses a 10-day window, so only products whose market stats changed in that period are
        // returned.
        DateTime start = DateTime.UtcNow.AddDays(-10);

        Stopwatch sw = Stopwatch.StartNew();
        HashSet<int> updatedMarketStats = AppState.Get.Business.GetIndustryProductsWithUpdatedMarketStats(market.RegionId, start);
        sw.Stop();
        TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
        AppState.Get.Logger.Info("Industry Calculator: GetIndustryProductsWithUpdatedMarketStats", new { ts, market.Region });
        return updatedMarketStats;
    }

    private async Task<Dictionary<byte, HashSet<int>>> GetMarketGroupSizeSetsAsync()
    {
        // Awaiting a short delay with ConfigureAwait(false) moves the synchronous work below onto
        // a thread-pool thread. Callers that start this method without awaiting it therefore get
        // control back at once; the same pattern opens the three methods that follow.
        await Task.Delay(1).ConfigureAwait(false);
        Logger logger = AppState.Get.Logger;
        Stopwatch sw = Stopwatch.StartNew();
        Dictionary<byte, HashSet<int>> results = AppState.Get.Business.GetMarketGroupSizeSets();
        sw.Stop();
        TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
        logger.Info("Industry Calculator: GetMarketGroupSizeSets", new { ts });

        return results;
    }

    private static async Task<Dictionary<int, (string? Category, float? PackagedVolume)>> GetPackagedVolumesAsync()
    {
        await Task.Delay(1).ConfigureAwait(false);
        Logger logger = AppState.Get.Logger;
        Stopwatch sw = Stopwatch.StartNew();
        // Packaged volumes are fetched and stored first, then the full table is read back from the
        // database.
        await AppState.Get.Business.FetchPackagedVolumesForIndustryItems().ConfigureAwait(false);
        Dictionary<int, (string? Category, float? PackagedVolume)> packagedVolumes = AppState.Get.DB.GetAllPackagedVolumesTrader2();
        sw.Stop();
        TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
        logger.Info("Industry Calculator: GetPackagedVolumesForIndustryItems", new { ts });

        return packagedVolumes;
    }

    private async Task<Dictionary<int, double>> GetAdjustedPricesAsync()
    {
        await Task.Delay(1).ConfigureAwait(false);
        Logger logger = AppState.Get.Logger;
        Stopwatch sw = Stopwatch.StartNew();
        Dictionary<int, double> adjustedPrices = AppState.Get.Business.GetAdjustedPrices();
        sw.Stop();
        TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
        logger.Info("Industry Calculator: GetAdjustedPrices", new { ts });
        return adjustedPrices;
    }

    private async Task<Dictionary<int, IndustryModel>> GetIndustryModelsAsync()
    {
        await Task.Delay(1).ConfigureAwait(false);
        Logger logger = AppState.Get.Logger;
        Stopwatch sw = Stopwatch.StartNew();
        // After loading, the models are indexed into lookup tables keyed by type id; the second
        // timing covers only that indexing.
        Dictionary<int, IndustryModel> industryModels = AppState.Get.Business.GetIndustryModels();

        sw.Stop();
        TimeSpan ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
        logger.Info("Industry Calculator: GetIndustryModels", new { ts });
        sw.Restart();

        foreach (IndustryModel industryModel in industryModels.Values)
        {

            // Add products to the lookup dictionary
            if (industryModel.Manufacture is not null && industryModel.Manufacture.Products.Count > 0)
            {
                // Only the first product is indexed. Dictionary.Add throws on a duplicate key, so
                // each manufactured or reacted product type must belong to exactly one model.
                _productLookup.Add(industryModel.Manufacture.Products[0].TypeId, industryModel);
            }

            if (industryModel.Reaction is not null && industryModel.Reaction.Products.Count > 0)
            {
                _productLookup.Add(industryModel.Reaction.Products[0].TypeId, industryModel);
            }

            if (industryModel.Invention is not null && industryModel.Invention.Products.Count != 0)
            {
                // The first invention product's meta group decides whether the whole product list
                // is handled as relic (reverse-engineering) output.
                if (industryModel.Invention.Products[0].MetaGroup == MetaGroupEnum.Relic)
                {
                    foreach (IndustryItemModel bpitem in industryModel.Invention.Products)
                    {
                        // Each invented blueprint must itself be a key in industryModels with a
                        // Manufacture activity, or the indexer and Products[0] throw.
                        IndustryModel relicBp = industryModels[bpitem.TypeId];
                        // The inventing model is registered under the invented blueprint's
                        // product, the invented blueprint and its own blueprint id. TryAdd keeps
                        // the first model registered for a key and ignores later ones.
                        _inventionLookup.TryAdd(relicBp.Manufacture.Products[0].TypeId, industryModel);
                        _inventionLookup.TryAdd(bpitem.TypeId, industryModel);
                        _inventionLookup.TryAdd(industryModel.BlueprintTypeId, industryModel);

                        // Collects, per invented blueprint, every relic blueprint that can produce
                        // it. Example: if relics R1 and R2 both yield blueprint A, then
                        // _t3relicLookup[A] = {R1, R2}.
                        if (!_t3relicLookup.TryGetValue(bpitem.TypeId, out HashSet<int>? relicHps))
                        {
                            relicHps = [];
                            _t3relicLookup.Add(bpitem.TypeId, relicHps);
                        }

                        relicHps.Add(industryModel.BlueprintTypeId);
                    }

                    // The relic's own blueprint id is marked with a null set, so the relic itself
                    // is also a key in this table.
                    _t3relicLookup.Add(industryModel.BlueprintTypeId, null);

                }
                else
                {
                    foreach (IndustryItemModel bpitem in industryModel.Invention.Products)
                    {
                        IndustryModel invention = industryModels[bpitem.TypeId];
                        _inventionLookup.TryAdd(invention.Manufacture.Products[0].TypeId, industryModel);

                        _inventionLookup.TryAdd(bpitem.TypeId, industryModel);
                        _inventionLookup.TryAdd(industryModel.BlueprintTypeId, industryModel);

                        // Records invented blueprints whose source blueprint has a market group.
                        if (industryModel.MarketGroupId is not null)
                        {
                            _inventionHasBpoLookup.Add(bpitem.TypeId);
                        }
                    }
                }
            }
        }

        sw.Stop();
        ts = TimeSpan.FromMilliseconds(sw.ElapsedMilliseconds);
        logger.Info("Industry Calculator: Building invention and product Lookup tables", new { ts });
        return industryModels;
    }

    private async Task InitializeWork()
    {

        // A placeholder entry with key 0 fills the decryptor list until the real list is built
        // further down.
        ViewModel.DecryptorList = [new OptionItem() { Key = 0, Name = "loading..." }];
        ViewModel.SelectedDecryptor = 0;
        // These four tasks start here without being awaited; they run while the option lists below
        // are built, and are awaited together at the end.
        _industryModelsTask = GetIndustryModelsAsync();
        _adjustedPricesTask = GetAdjustedPricesAsync();
        _packagedVolumesTask = GetPackagedVolumesAsync();
        _sizeSetsTask = GetMarketGroupSizeSetsAsync();

        SystemOptionsCache systemsCache = SystemOptionsCache.Get;
        IndustryCalcViewModel vm = ViewModel;
        vm.Favorites = s_tagCache.IndyFavoriteSet;

        GalraTecConfigCollection settings = ConfigManager.GetPaneSettings("industryCalculator").Settings;
        // -2 (Current Character) is the default blueprint owner when nothing has been saved.
        int selectedBpOwner = settings["selectedBpOwner"].GetValueOrDefault(-2);

        List<ScopeOption> scopes =
        [
            new(-1, "None",                     ScopeTypeEnum.NoScope, false),
            new(-2, "Current Character",        ScopeTypeEnum.NoScope, false),
            new(-3, "Current Corporation",      ScopeTypeEnum.NoScope, false),
        ];

        bool first = true;
        foreach (AccountingGroupModel group in AppState.Get.DB.GetAccountingGroups().Values)
        {
            if (group.GroupFlags.HasFlag(AccountingGroupFlags.CanAssetOwner))
            {
                // The last argument is true only for the first accounting group added, and again
                // only for the first asset scope added below.
                scopes.Add(new ScopeOption(group.Id, group.Name, ScopeTypeEnum.Accounting, first));
                first = false;
            }
        }

        _scopes = AppState.Get.DB.GetAssetScopes();
        first = true;
        foreach (AssetScopeModel scope in _scopes.Values)
        {
            if (scope.ScopeFlags.HasFlag(AssetScopeFlags.CanAssetOwner))
            {
                scopes.Add(new ScopeOption(scope.ScopeId, scope.Name ?? "", ScopeTypeEnum.Asset, first));
                first = false;
            }
        }

        // Instead of assuming pilot selection crap, just make sure we can resolve our blueprint owner to our current scopes.
        if (!scopes.Exists(x => x.Key == selectedBpOwner))
            selectedBpOwner = -2;


        vm.BlueprintOwnerOptions = scopes;
        vm.SelectedBlueprintOwner = selectedBpOwner;

        // Defaults are used when no market has been saved; their sign is kept in the stored key
        // and stripped only for hub price lookups.
        long proc = settings["buyPrice"].GetValueOrDefault(-60003760L);
        long sales = settings["sellPrice"].GetValueOrDefault(60003760L);

        // initialize market options.
        _marketOptions = AppState.Get.DB.GetMarketOptions();

        List<OptionItem<long>> buyOpts = [];
        List<OptionItem<long>> sellOpts = [];

        foreach (MarketOptionModel opt in _marketOptions)
        {
            if (opt.ShowInBuy)
            {
                // Only markets flagged for buying or selling appear in the matching list; a market
                // can appear in both.
                buyOpts.Add(new(opt.MarketId, opt.DisplayName));
            }

            if (opt.ShowInSell)
            {
                sellOpts.Add(new(opt.MarketId, opt.DisplayName));
            }
        }

        // A saved market that is no longer offered falls back to the first option. First() throws
        // if a list is empty, so at least one buy and one sell market must exist.
        if (buyOpts.Find(x => x.Key == proc) is null)
            proc = buyOpts.First().Key;

        if (sellOpts.Find(x => x.Key == sales) is null)
            sales = sellOpts.First().Key;

        vm.ProcurementOptions = buyOpts;
        vm.Procurement = proc;
        vm.SalesOptions = sellOpts;
        vm.Sales = sales;

        // Hub prices for the chosen markets start preloading now and are awaited with the other
        // tasks at the end.
        Task procHubPriceTask = _priceCache.PreloadHubPrices(Math.Abs(vm.Procurement));
        Task salesHubPriceTask = _priceCache.PreloadHubPrices(Math.Abs(vm.Sales));

        foreach (CostIndexModel cim in AppState.Get.Business.GetSystemCostIndexModels())
            _sciSystemsPrivate.Add(cim.SystemId, cim);

        Dictionary<int, string?> mfp = AppState.Get.DB.GetManufacturingProfileNames();
        List<OptionItem> profileList = [
            new OptionItem() { Key = 0, Name = "Simple" }
        ];
        foreach (KeyValuePair<int, string?> p in mfp)
        {
            profileList.Add(new OptionItem() { Key = p.Key, Name = p.Value });
        }

        int selectedProfile = settings["profile"].GetValueOrDefault(0);
        // A saved custom profile that no longer exists in the database falls back to 0 (Simple).
        // Otherwise it becomes the active profile.
        if (selectedProfile > 0)
        {
            ManufacturingProfileModel? mfProfile = AppState.Get.DB.GetManufacturingProfile(selectedProfile);
            if (mfProfile is null)
            {
                selectedProfile = 0;
            }
            else
            {
                _activeProfile = new IndustryCalcCustomProfile(
                mfProfile, ViewModel);
            }
        }


        int system = settings["system"].GetValueOrDefault(30000144);
        // A missing or non-positive saved system is replaced by the default system id.
        if (system <= 0)
            system = 30000144;

        // Runs before the _sciSystemsPrivate indexer on the next line, which throws
        // KeyNotFoundException if the system has no cost index entry.
        EnsureSciPresent(system);
        // The simple profile is built only if no custom profile was set above.
        _activeProfile ??= new IndustryCalcSimpleProfile(system, _sciSystemsPrivate[system], ViewModel);

        // The system option list is assigned only after the systems cache reports ready.
        await systemsCache.Ready.ConfigureAwait(false);
        vm.ProfileList = profileList;
        vm.SelectedProfile = selectedProfile;
        vm.SystemOptions = systemsCache.SystemOptions;
        vm.SelectedSystem = system;


        // Now load up enums and lists that we need.
        _decryptors = AppState.Get.Business.GetGroupTypes(IndustryCalcPresenter.GENERIC_DECRYPTOR_GROUP);
        List<OptionItem> decryptorList = [new OptionItem() { Key = 0, Name = "None" }];

        // The target width is one of the longer decryptor names plus three spaces. Dividing the
        // width of 20 spaces by 20 gives an average space width with less rounding error than
        // measuring a single space.
        Size maxSize = TextRenderer.MeasureText("Optimized Augmentation   ", StyleManager.CurrentStyle.FieldFont);
        int spaceWidth = TextRenderer.MeasureText("                    ", StyleManager.CurrentStyle.FieldFont).Width / 20;

        foreach (ItemTypeModel decryptor in _decryptors.Values)
        {
            // The probability multiplier is shown as a whole percentage, and the ME, TE and run
            // modifiers as signed integers.
            float invMe = decryptor.DogmaAttributes[DogmaAttributesEnum.Invention_PropabilityMultiplier];
            int probMe = (int)decryptor.DogmaAttributes[DogmaAttributesEnum.Invention_ME_Modifier];
            int probTe = (int)decryptor.DogmaAttributes[DogmaAttributesEnum.InventionTeModifier];
            int seqRuns = (int)decryptor.DogmaAttributes[DogmaAttributesEnum.Invention_MaxRun_Modifier];

            StringBuilder nameBldr = new(decryptor.Name.Replace("Decryptor", "  "));
            // In the stats column, a multiplier of 1.9 with ME +2, TE +1 and Runs +9 formats as "
            // 190%    ME  +2    TE  +1    Runs  +9". With three format sections, a zero TE or Runs
            // modifier prints as "+0".
            string stats = $"{invMe,8:p0}    ME {probMe,3:+#;-#}    TE {probTe,3:+#;-#;+0}    Runs {seqRuns,3:+#;-#;+0}";
            Size curSize = TextRenderer.MeasureText(nameBldr.ToString(), StyleManager.CurrentStyle.FieldFont);
            // Spaces are added one at a time, re-measuring each time, until less than one space
            // width remains. This aligns the stats column under a proportional font.
            while ((maxSize.Width - curSize.Width) >= spaceWidth)
            {
                nameBldr.Append(' ');
                curSize = TextRenderer.MeasureText(nameBldr.ToString(), StyleManager.CurrentStyle.FieldFont);
            }
            nameBldr.Append(stats);

            decryptorList.Add(new OptionItem() { Key = decryptor.TypeId, Name = nameBldr.ToString() });
        }

        // Keys 1 to 4 after the decryptor type ids choose an optimisation strategy instead of a
        // fixed decryptor; the saved default is 1, Maximize ROI.
        decryptorList.Add(new OptionItem() { Key = 1, Name = "Maximize ROI" });
        decryptorList.Add(new OptionItem() { Key = 2, Name = "Maximize Profits" });
        decryptorList.Add(new OptionItem() { Key = 3, Name = "Maximize Isk/h" });
        decryptorList.Add(new OptionItem() { Key = 4, Name = "Maximize Isk/m3" });

        vm.DecryptorList = decryptorList;
        vm.SelectedDecryptor = settings["decryptor"].GetValueOrDefault(1);

        _skillTypes = AppState.Get.Business.GetCategoryTypes(TypeCategoriesEnum.Skill);

        // The warehouse scope list is built before LoadNewWarehouse is called.
        LoadWarehouseScopes(settings);
        LoadNewWarehouse();
        // This waits for the four background loads and both hub preloads. If any of them fails,
        // the exception surfaces here and "calculator ready" is not set.
        await Task.WhenAll(
            _industryModelsTask,
            _adjustedPricesTask,
            procHubPriceTask,
            salesHubPriceTask,
            _packagedVolumesTask,
            _sizeSetsTask
        ).ConfigureAwait(false);

        ViewModel.EmptyListMessage = "calculator ready";
    }

    /// <summary>
    /// Called with settings at startup to restore the saved scope. Called without settings, it
    /// rebuilds the list and keeps the view model's current scope. It also refreshes _groups and
    /// _scopes, which Business_AssetsUpdated reads.
    /// </summary>
    private void LoadWarehouseScopes(GalraTecConfigCollection? settings = null)
    {
        int warehouseScope = settings is not null ? settings["warehouseScope"].GetValueOrDefault(0) : ViewModel.WarehouseScope;
        List<ScopeOption> warehouseScopes =
        [
            new(-1, "None",                     ScopeTypeEnum.NoScope, false),
            new(-2, "Current Character",        ScopeTypeEnum.NoScope, false),
            new(-3, "Current Corporation",      ScopeTypeEnum.NoScope, false),
        ];

        _groups = AppState.Get.DB.GetAccountingGroups();
        bool first = true;
        foreach (AccountingGroupModel group in _groups.Values)
        {
            if (group.GroupFlags.HasFlag(AccountingGroupFlags.CanAssetOwner))
            {
                // Groups flagged as asset entities get an " Assets" suffix on their display name.
                string name = group.GroupFlags.HasFlag(AccountingGroupFlags.IsAssetEntity) ? $"{group.Name} Assets" : group.Name;
                warehouseScopes.Add(new ScopeOption(group.Id, name, ScopeTypeEnum.Accounting, first));
                first = false;
            }
        }

        _scopes = AppState.Get.DB.GetAssetScopes();
        first = true;
        foreach (AssetScopeModel scope in _scopes.Values)
        {
            if (scope.ScopeFlags.HasFlag(AssetScopeFlags.CanAssetOwner))
            {
                warehouseScopes.Add(new ScopeOption(scope.ScopeId, scope.Name ?? "", ScopeTypeEnum.Asset, first));
                first = false;
            }
        }

        // An unknown scope falls back to 0 if such a key exists in the list, and otherwise to -2,
        // Current Character.
        if (!warehouseScopes.Exists(x => x.Key == warehouseScope))
        {
            warehouseScope = 0;
            if (!warehouseScopes.Exists(x => x.Key == warehouseScope))
                warehouseScope = -2;
        }
        ViewModel.WarehouseScopeOptions = warehouseScopes;
        ViewModel.WarehouseScope = warehouseScope;
    }

    internal Task UpdateCanvas()
    {
        // The running task is kept in _updateCanvasTask so other code can await the latest canvas
        // update.
        _updateCanvasTask = UpdateCanvasInternal();
        return _updateCanvasTask;
    }
}
