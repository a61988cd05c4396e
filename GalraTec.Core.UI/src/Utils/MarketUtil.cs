/*
 * Builds rows for a market comparison list. Each Add method reads one item type's prices from
 * AppState.Get.Business, turns each hub, region, buyback or school price into a MarketOrdersModel
 * row, and appends that row to the caller's list. The Set methods instead rewrite Profit and Roi
 * on rows the caller already holds. Profit comes from scaling a price by a per-character,
 * per-location factor from TaxService, or by a fixed multiplier, and comparing it with the
 * caller's own buy or sell price. The Tash-Murkon rows, tutorial rows and school rows appear only
 * while AppState.Get.Preview is true.
 */
namespace GalraTec.Core.UI.Utils
{
    using System.Collections.Generic;

    using GalraTec.Core.Models;
    using GalraTec.Core.Utils;

    /// <summary>
    /// Provides functionality related to Market.
    /// </summary>
    internal static class MarketUtil
    {
        /// <summary>
        /// Whether an order counts as outbid by cheaper orders anywhere in its region, rather than
        /// only at its own location (the character orders' check).
        /// </summary>
        internal static bool GlobalMatching;

        /// <summary>
        /// Appends six display rows of hub prices with no profit figures, plus a seventh in Preview
        /// mode. The list is only appended to and never cleared, so calling this twice for the same
        /// list duplicates every row. A Jita Buy row is included alongside the hub sell prices.
        /// </summary>
        internal static void AddHubSellPrices(int typeId, List<MarketOrdersModel> list)
        {
            // All hub prices for the type come from this single lookup. Each price is nullable,
            // and the rows below read them one by one.
            var prices = AppState.Get.Business.GetHubPricesForType(typeId);

            // A missing price becomes double.NaN rather than zero. This keeps an absent quote
            // distinguishable from a real price of 0 in the list.
            list.Add(new() { Region = "The Forge", Location = "Jita - Caldari Navy Assembly Plant", Owner = "Jita Buy", Price = prices.JitaBuy ?? double.NaN });
            list.Add(new() { Region = "The Forge", Location = "Jita - Caldari Navy Assembly Plant", Owner = "Jita Sell", Price = prices.JitaSell ?? double.NaN });
            list.Add(new() { Region = "Sinq Laison", Location = "Dodixie - Federation Navy Assembly Plant", Owner = "Dodi Sell", Price = prices.DodiSell ?? double.NaN });
            list.Add(new() { Region = "Metropolis", Location = "Hek - Boundless Creation Factory", Owner = "Hek Sell", Price = prices.HekSell ?? double.NaN });
            list.Add(new() { Region = "Domain", Location = "Amarr - Emperor Family Academy", Owner = "Amarr Sell", Price = prices.AmarrSell ?? double.NaN });
            list.Add(new() { Region = "Heimatar", Location = "Rens - Brutor Tribe Treasury", Owner = "Rens Sell", Price = prices.RensSell ?? double.NaN });

            // The Tash-Murkon structure row is gated on Preview, so outside Preview mode the list
            // gets exactly six rows from this method.
            if (AppState.Get.Preview)
                list.Add(new() { Region = "Tash-Murkon", Location = "Tash-Murkon Prime - IChooseYou Market and Industry", Owner = "ICU Sell", Price = prices.TashICUSell ?? double.NaN });
        }

        /// <summary>
        /// Appends buy-side display rows. Only Jita is a station price; the other entries are the
        /// highest buy order across a whole region, so their Location holds the region name and
        /// Owner reads "Highest Buy".
        /// </summary>
        internal static void AddHubBuyPrices(int typeId, List<MarketOrdersModel> list)
        {
            var prices = AppState.Get.Business.GetHubPricesForType(typeId);

            // The single value variable is reused for each row. Each assignment must therefore
            // come right before the row that uses it.
            var value = prices.JitaBuy ?? double.NaN;
            list.Add(new() { Region = "The Forge", Location = "Jita - Caldari Navy Assembly Plant", Owner = "Jita Buy", Price = value });

            value = prices.SinqRegionBuy ?? double.NaN;
            list.Add(new() { Region = "Sinq Laison", Location = "Sinq Laison Region", Owner = "Highest Buy", Price = value });

            value = prices.MetroRegionBuy ?? double.NaN;
            list.Add(new() { Region = "Metropolis", Location = "Metropolis Region", Owner = "Highest Buy", Price = value });

            value = prices.DomianRegionBuy ?? double.NaN;
            list.Add(new() { Region = "Domain", Location = "Domain Region", Owner = "Highest Buy", Price = value });

            value = prices.HeimRegionBuy ?? double.NaN;
            list.Add(new() { Region = "Heimatar", Location = "Heimatar Region", Owner = "Highest Buy", Price = value });
            
            // The Tash-Murkon region row follows the same Preview gate as in AddHubSellPrices.
            if (AppState.Get.Preview)
            {
                value = prices.TashRegionBuy ?? double.NaN;
                list.Add(new() { Region = "Tash-Murkon", Location = "Tash-Murkon Region", Owner = "Highest Buy", Price = value });
            }
        }

        /// <summary>
        /// Rows here show profit from buying the item through a buy order at each hub and then
        /// realising netSellPrice for it. Profit is netSellPrice minus the hub buy price scaled by
        /// the character's buying factor at that hub's location. Roi is that profit over
        /// netSellPrice.
        /// </summary>
        internal static void AddHubPricesBuyingWithBuyOrders(int typeId, int characterId, List<MarketOrdersModel> list, double netSellPrice)
        {
            // Prices are fetched once per call. The tax factor, however, is fetched again for
            // every row, because it depends on the location as well as the character.
            var prices = AppState.Get.Business.GetHubPricesForType(typeId);

            // The factor is looked up for the Jita location, so it matches the Jita Buy price on
            // the next line. Each later block pairs its region price with that region's hub
            // location in the same way.
            var charBuyFactor = TaxService.GetBuyingWithBuyOrderFactor(characterId, WellKnownLocations.Jita4And4.ToInt());
            var value = prices.JitaBuy ?? double.NaN;
            // Worked example: with netSellPrice 100, a Jita buy of 90 and a factor of 1.01,
            // baseCost is 100 − 90.9 = 9.1. A NaN price makes both baseCost and Roi NaN.
            var baseCost = netSellPrice - (value * charBuyFactor);
            // Roi divides by netSellPrice. With the example above that gives 9.1 / 100 = 0.091. A
            // netSellPrice of 0 yields infinity or NaN, because this is double division and does
            // not throw.
            list.Add(new() { TypeId = 1, RegionId = 10000002, Region = "The Forge", Location = "Jita - Caldari Navy Assembly Plant", LocationId = 60003760, Owner = "Jita Buy", Price = value, Profit = baseCost, Roi = baseCost / netSellPrice, IssuedBy = characterId });

            charBuyFactor = TaxService.GetBuyingWithBuyOrderFactor(characterId, WellKnownLocations.DodixieFedNavy.ToInt());
            // The Sinq Laison price is a region-wide highest buy. Its factor and LocationId still
            // come from the Dodixie station, so taxes are costed as if the order sat there.
            value = prices.SinqRegionBuy ?? double.NaN;
            baseCost = netSellPrice - (value * charBuyFactor);
            list.Add(new() { RegionId = 10000032, Region = "Sinq Laison", Location = "Sinq Laison Region", LocationId = WellKnownLocations.DodixieFedNavy.ToInt(), Owner = "Highest Buy", Price = value, Profit = baseCost, Roi = baseCost / netSellPrice, IssuedBy = characterId });

            charBuyFactor = TaxService.GetBuyingWithBuyOrderFactor(characterId, WellKnownLocations.Hek.ToInt());
            value = prices.MetroRegionBuy ?? double.NaN;
            baseCost = netSellPrice - (value * charBuyFactor);
            list.Add(new() { RegionId = 10000042, Region = "Metropolis", Location = "Metropolis Region", LocationId = WellKnownLocations.Hek.ToInt(), Owner = "Highest Buy", Price = value, Profit = baseCost, Roi = baseCost / netSellPrice, IssuedBy = characterId });

            charBuyFactor = TaxService.GetBuyingWithBuyOrderFactor(characterId, WellKnownLocations.AmarrEmperor.ToInt());
            value = prices.DomianRegionBuy ?? double.NaN;
            baseCost = netSellPrice - (value * charBuyFactor);
            list.Add(new() { RegionId = 10000043, Region = "Domain", Location = "Domain Region", LocationId = WellKnownLocations.AmarrEmperor.ToInt(), Owner = "Highest Buy", Price = value, Profit = baseCost, Roi = baseCost / netSellPrice, IssuedBy = characterId });

            charBuyFactor = TaxService.GetBuyingWithBuyOrderFactor(characterId, WellKnownLocations.RensBrutor.ToInt());
            value = prices.HeimRegionBuy ?? double.NaN;
            baseCost = netSellPrice - (value * charBuyFactor);
            list.Add(new() { RegionId = 10000030, Region = "Heimatar", Location = "Heimatar Region", LocationId = WellKnownLocations.RensBrutor.ToInt(), Owner = "Highest Buy", Price = value, Profit = baseCost, Roi = baseCost / netSellPrice, IssuedBy = characterId });

            if (AppState.Get.Preview)
            {
                // The Tash-Murkon structure id is read with ToLong, while the other hubs use
                // ToInt. LocationId therefore holds a long-sized id on this row.
                charBuyFactor = TaxService.GetBuyingWithBuyOrderFactor(characterId, WellKnownStructures.Tash_MurkonICU.ToLong());
                value = prices.TashRegionBuy ?? double.NaN;
                baseCost = netSellPrice - (value * charBuyFactor);
                list.Add(new() { RegionId = 10000020, Region = "Tash-Murkon", Location = "Tash-Murkon Region", LocationId = WellKnownStructures.Tash_MurkonICU.ToLong(), Owner = "Highest Buy", Price = value, Profit = baseCost, Roi = baseCost / netSellPrice, IssuedBy = characterId });
            }
        }
        /// <summary>
        /// Rows here show profit from selling an item bought at grossBuyPrice straight into each
        /// hub's buy orders. The hub buy price is scaled by the character's selling-to-buy-order
        /// factor and grossBuyPrice is subtracted.
        /// </summary>
        internal static void AddHubPricesSellingToBuyOrders(int typeId, int characterId, List<MarketOrdersModel> list, double grossBuyPrice)
        {
            var prices = AppState.Get.Business.GetHubPricesForType(typeId);

            // The factor is per character and per location. Jita's factor is therefore fetched
            // separately from the factors for the other hubs below.
            var charSellFactor = TaxService.GetSellingToBuyOrderFactor(characterId, WellKnownLocations.Jita4And4.ToInt());
            var value = prices.JitaBuy ?? double.NaN;
            // Worked example: with a hub buy of 120, a factor of 0.95 and grossBuyPrice 100,
            // baseCost is 114 − 100 = 14.
            var baseCost = (value * charSellFactor) - grossBuyPrice;
            // Roi here divides by the hub price, not by grossBuyPrice. With the example above that
            // is 14 / 120 ≈ 0.117.
            list.Add(new() { TypeId = 1, RegionId = 10000002, Region = "The Forge", Location = "Jita - Caldari Navy Assembly Plant", LocationId = 60003760, Owner = "Jita Buy", Price = value, Profit = baseCost, Roi = baseCost / value, IssuedBy = characterId });

            charSellFactor = TaxService.GetSellingToBuyOrderFactor(characterId, WellKnownLocations.DodixieFedNavy.ToInt());
            // Each later row pairs a region-wide highest buy price with the factor for that
            // region's hub station. The same pattern as Jita follows through to Heimatar.
            value = prices.SinqRegionBuy ?? double.NaN;
            baseCost = (value * charSellFactor) - grossBuyPrice;
            list.Add(new() { RegionId = 10000032, Region = "Sinq Laison", Location = "Sinq Laison Region", LocationId = WellKnownLocations.DodixieFedNavy.ToInt(), Owner = "Highest Buy", Price = value, Profit = baseCost, Roi = baseCost / value, IssuedBy = characterId });

            charSellFactor = TaxService.GetSellingToBuyOrderFactor(characterId, WellKnownLocations.Hek.ToInt());
            value = prices.MetroRegionBuy ?? double.NaN;
            baseCost = (value * charSellFactor) - grossBuyPrice;
            list.Add(new() { RegionId = 10000042, Region = "Metropolis", Location = "Metropolis Region", LocationId = WellKnownLocations.Hek.ToInt(), Owner = "Highest Buy", Price = value, Profit = baseCost, Roi = baseCost / value, IssuedBy = characterId });

            charSellFactor = TaxService.GetSellingToBuyOrderFactor(characterId, WellKnownLocations.AmarrEmperor.ToInt());
            value = prices.DomianRegionBuy ?? double.NaN;
            baseCost = (value * charSellFactor) - grossBuyPrice;
            list.Add(new() { RegionId = 10000043, Region = "Domain", Location = "Domain Region", LocationId = WellKnownLocations.AmarrEmperor.ToInt(), Owner = "Highest Buy", Price = value, Profit = baseCost, Roi = baseCost / value, IssuedBy = characterId });

            charSellFactor = TaxService.GetSellingToBuyOrderFactor(characterId, WellKnownLocations.RensBrutor.ToInt());
            value = prices.HeimRegionBuy ?? double.NaN;
            baseCost = (value * charSellFactor) - grossBuyPrice;
            list.Add(new() { RegionId = 10000030, Region = "Heimatar", Location = "Heimatar Region", LocationId = WellKnownLocations.RensBrutor.ToInt(), Owner = "Highest Buy", Price = value, Profit = baseCost, Roi = baseCost / value, IssuedBy = characterId });

            // The Tash-Murkon row is added only in Preview mode, as in the other hub methods.
            if (AppState.Get.Preview)
            {
                charSellFactor = TaxService.GetSellingToBuyOrderFactor(characterId, WellKnownStructures.Tash_MurkonICU.ToLong());
                value = prices.TashRegionBuy ?? double.NaN;
                baseCost = (value * charSellFactor) - grossBuyPrice;
                list.Add(new() { RegionId = 10000020, Region = "Tash-Murkon", Location = "Tash-Murkon Region", LocationId = WellKnownStructures.Tash_MurkonICU.ToLong(), Owner = "Highest Buy", Price = value, Profit = baseCost, Roi = baseCost / value, IssuedBy = characterId });
            }
        }
        /// <summary>
        /// Appends one or two rows for selling to a buyback: one at the current price and one at
        /// the caller's 30-day average. Both are measured against netSellPrice.
        /// </summary>
        internal static void AddIvyBuybackBuyPricesWithProfits(int typeId, double avgBuybackPrice, List<MarketOrdersModel> list, double netSellPrice)
        {
            // Only the Jita buy price is needed here, so this uses the Jita-only price lookup
            // rather than the full hub lookup.
            var buy = AppState.Get.Business.GetJitaPricesForType(typeId).JitaBuy ?? double.NaN;
            // The current buyback price is the Jita buy price times a fixed 0.95. For example, a
            // buy of 200 gives 190.
            var price = buy * 0.95;
            // Continuing the example, a netSellPrice of 210 gives a profit of 20 and a Roi of 20 /
            // 190 ≈ 0.105. This row is always added, even when the Jita price is missing and
            // everything is NaN.
            var profit = netSellPrice - price;
            list.Add(new() { Region = "Buyback", Location = "Ivy League Buyback", Owner = "Current price", Price = price, Profit = profit, Roi = profit / price });

            // The average-price row reuses price and profit. Its values are computed before the
            // NaN check, but they are only used if the check passes.
            price = avgBuybackPrice;
            profit = netSellPrice - price;
            // The average row is skipped only when avgBuybackPrice is NaN. A zero average is still
            // added, and its Roi then comes out as infinity or NaN.
            if (!double.IsNaN(avgBuybackPrice))
                list.Add(new() { Region = "Buyback", Location = "Ivy League Buyback", Owner = "30d avg price", Price = price, Profit = profit, Roi = profit / price });
        }

        /// <summary>
        /// Rows here show profit from reselling an item bought at grossBuyPrice, either instantly
        /// into the Jita buy orders or by listing sell orders at each hub's current sell price. Roi
        /// is taken over grossBuyPrice.
        /// </summary>
        internal static void AddHubPricesSellingWithSellOrders(int typeId, int characterId, List<MarketOrdersModel> list, double grossBuyPrice)
        {
            var prices = AppState.Get.Business.GetHubPricesForType(typeId);

            // The first row sells into Jita buy orders. It therefore uses the selling-to-buy-order
            // factor, despite the variable's name.
            var charSellWithSellOrderFactor = TaxService.GetSellingToBuyOrderFactor(characterId, WellKnownLocations.Jita4And4.ToInt());
            var value = prices.JitaBuy ?? double.NaN;
            // Worked example: with a Jita buy of 110, a factor of 0.95 and grossBuyPrice 100,
            // grossSellPrice is 104.5. That gives a baseCost of 4.5 and a Roi of 0.045.
            var grossSellPrice = value * charSellWithSellOrderFactor;
            var baseCost = grossSellPrice - grossBuyPrice;
            list.Add(new() { TypeId = 1, Region = "The Forge", Location = "Jita - Caldari Navy Assembly Plant", LocationId = 60003760, Owner = "Jita Buy", Price = value, Profit = baseCost, Roi = baseCost / grossBuyPrice, IssuedBy = characterId });

            // From here on, each row is a sell order at the hub's lowest sell price. Each uses the
            // selling-with-sell-order factor for that hub's location.
            charSellWithSellOrderFactor = TaxService.GetSellingWithSellOrderFactor(characterId, WellKnownLocations.Jita4And4.ToInt());
            value = prices.JitaSell ?? double.NaN;
            // The factor scales the listed sell price down to what the character would actually
            // receive before the purchase cost is subtracted.
            grossSellPrice = value * charSellWithSellOrderFactor;
            baseCost = grossSellPrice - grossBuyPrice;
            list.Add(new() { RegionId = 10000002, Region = "The Forge", Location = "Jita - Caldari Navy Assembly Plant", LocationId = 60003760, Owner = "Jita Sell", Price = value, Profit = baseCost, Roi = baseCost / grossBuyPrice, IssuedBy = characterId });

            charSellWithSellOrderFactor = TaxService.GetSellingWithSellOrderFactor(characterId, WellKnownLocations.DodixieFedNavy.ToInt());
            value = prices.DodiSell ?? double.NaN;
            grossSellPrice = value * charSellWithSellOrderFactor;
            baseCost = grossSellPrice - grossBuyPrice;
            list.Add(new() { RegionId = 10000032, Region = "Sinq Laison", Location = "Dodixie - Federation Navy Assembly Plant", LocationId = WellKnownLocations.DodixieFedNavy.ToInt(), Owner = "Dodi Sell", Price = value, Profit = baseCost, Roi = baseCost / grossBuyPrice, IssuedBy = characterId });

            charSellWithSellOrderFactor = TaxService.GetSellingWithSellOrderFactor(characterId, WellKnownLocations.Hek.ToInt());
            value = prices.HekSell ?? double.NaN;
            grossSellPrice = value * charSellWithSellOrderFactor;
            baseCost = grossSellPrice - grossBuyPrice;
            list.Add(new() { RegionId = 10000042, Region = "Metropolis", Location = "Hek - Boundless Creation Factory", LocationId = WellKnownLocations.Hek.ToInt(), Owner = "Hek Sell", Price = value, Profit = baseCost, Roi = baseCost / grossBuyPrice, IssuedBy = characterId });

            charSellWithSellOrderFactor = TaxService.GetSellingWithSellOrderFactor(characterId, WellKnownLocations.AmarrEmperor.ToInt());
            value = prices.AmarrSell ?? double.NaN;
            grossSellPrice = value * charSellWithSellOrderFactor;
            baseCost = grossSellPrice - grossBuyPrice;
            list.Add(new() { RegionId = 10000043, Region = "Domain", Location = "Amarr - Emperor Family Academy", LocationId = WellKnownLocations.AmarrEmperor.ToInt(), Owner = "Amarr Sell", Price = value, Profit = baseCost, Roi = baseCost / grossBuyPrice, IssuedBy = characterId });

            charSellWithSellOrderFactor = TaxService.GetSellingWithSellOrderFactor(characterId, WellKnownLocations.RensBrutor.ToInt());
            value = prices.RensSell ?? double.NaN;
            grossSellPrice = value * charSellWithSellOrderFactor;
            baseCost = grossSellPrice - grossBuyPrice;
            list.Add(new() { RegionId = 10000030, Region = "Heimatar", Location = "Rens - Brutor Tribe Treasury", LocationId = WellKnownLocations.RensBrutor.ToInt(), Owner = "Rens Sell", Price = value, Profit = baseCost, Roi = baseCost / grossBuyPrice, IssuedBy = characterId });

            // The Preview-only ICU sell row follows the same formula as the other sell-order rows.
            if (AppState.Get.Preview)
            {
                charSellWithSellOrderFactor = TaxService.GetSellingWithSellOrderFactor(characterId, WellKnownStructures.Tash_MurkonICU.ToLong());
                value = prices.TashICUSell ?? double.NaN;
                grossSellPrice = value * charSellWithSellOrderFactor;
                baseCost = grossSellPrice - grossBuyPrice;
                list.Add(new() { RegionId = 10000020, Region = "Tash-Murkon", Location = "Tash-Murkon Prime - IChooseYou Market and Industry", LocationId = WellKnownStructures.Tash_MurkonICU.ToLong(), Owner = "ICU Sell", Price = value, Profit = baseCost, Roi = baseCost / grossBuyPrice, IssuedBy = characterId });
            }
        }

        /// <summary>
        /// Here baseCost is the caller's value for the item, and each row's profit is what remains
        /// after paying that hub's price. Roi is that profit over baseCost, so a baseCost of 0
        /// yields infinity or NaN.
        /// </summary>
        internal static void AddHubPricesBuyingFromSellOrders(int typeId, int characterId, List<MarketOrdersModel> list, double baseCost)
        {
            var prices = AppState.Get.Business.GetHubPricesForType(typeId);

            var charBuyWithBuyOrderFactor = TaxService.GetBuyingWithBuyOrderFactor(characterId, WellKnownLocations.Jita4And4.ToInt());
            var value = prices.JitaBuy ?? double.NaN;
            // Buying through a Jita buy order adds a fixed 1.015 markup to the Jita buy price. For
            // example, with baseCost 100 and a Jita buy of 90, the cost is 91.35, the profit 8.65
            // and the Roi 0.0865.
            var grossSellPrice = value * 1.015;
            var profit = baseCost - grossSellPrice;
            list.Add(new() { TypeId = 1, Region = "The Forge", Location = "Jita - Caldari Navy Assembly Plant", LocationId = 60003760, Owner = "Jita Buy", Price = value, Profit = profit, Roi = profit / baseCost, IssuedBy = characterId });

            value = prices.JitaSell ?? double.NaN;
            // Buying directly from a sell order is costed at the listed price with no multiplier.
            // This applies to this row and to every remaining row in the method.
            grossSellPrice = value;
            profit = baseCost - grossSellPrice;
            list.Add(new() { RegionId = 10000002, Region = "The Forge", Location = "Jita - Caldari Navy Assembly Plant", LocationId = 60003760, Owner = "Jita Sell", Price = value, Profit = profit, Roi = profit / baseCost, IssuedBy = characterId });

            value = prices.DodiSell ?? double.NaN;
            grossSellPrice = value;
            profit = baseCost - grossSellPrice;
            list.Add(new() { RegionId = 10000032, Region = "Sinq Laison", Location = "Dodixie - Federation Navy Assembly Plant", LocationId = WellKnownLocations.DodixieFedNavy.ToInt(), Owner = "Dodi Sell", Price = value, Profit = profit, Roi = profit / baseCost, IssuedBy = characterId });

            value = prices.HekSell ?? double.NaN;
            grossSellPrice = value;
            profit = baseCost - grossSellPrice;
            list.Add(new() { RegionId = 10000042, Region = "Metropolis", Location = "Hek - Boundless Creation Factory", LocationId = WellKnownLocations.Hek.ToInt(), Owner = "Hek Sell", Price = value, Profit = profit, Roi = profit / baseCost, IssuedBy = characterId });

            value = prices.AmarrSell ?? double.NaN;
            grossSellPrice = value;
            profit = baseCost - grossSellPrice;
            list.Add(new() { RegionId = 10000043, Region = "Domain", Location = "Amarr - Emperor Family Academy", LocationId = WellKnownLocations.AmarrEmperor.ToInt(), Owner = "Amarr Sell", Price = value, Profit = profit, Roi = profit / baseCost, IssuedBy = characterId });

            value = prices.RensSell ?? double.NaN;
            grossSellPrice = value;
            profit = baseCost - grossSellPrice;
            list.Add(new() { RegionId = 10000030, Region = "Heimatar", Location = "Rens - Brutor Tribe Treasury", LocationId = WellKnownLocations.RensBrutor.ToInt(), Owner = "Rens Sell", Price = value, Profit = profit, Roi = profit / baseCost, IssuedBy = characterId });

            if (AppState.Get.Preview)
            {
                // The ICU sell row is only added in Preview mode, matching the other hub lists.
                value = prices.TashICUSell ?? double.NaN;
                grossSellPrice = value;
                profit = baseCost - grossSellPrice;
                list.Add(new() { RegionId = 10000020, Region = "Tash-Murkon", Location = "Tash-Murkon Prime - IChooseYou Market and Industry", LocationId = WellKnownStructures.Tash_MurkonICU.ToLong(), Owner = "ICU Sell", Price = value, Profit = profit, Roi = profit / baseCost, IssuedBy = characterId });
            }
        }

        /// <summary>
        /// Entirely Preview-only: outside Preview mode the list is left untouched. Otherwise it
        /// appends twelve rows, one per tutorial-location sell price. Each row is measured against
        /// the caller's buyPrice.
        /// </summary>
        internal static void AddTutorial(int typeId, List<MarketOrdersModel> list, double buyPrice)
        {
            if (AppState.Get.Preview)
            {
                // Tutorial prices come from their own lookup on Business, which is separate from
                // the hub price data.
                var value = AppState.Get.Business.GetTutorialPricesForType(typeId);

                var sellPrice = value.HedionSell ?? double.NaN;
                // Profit is the sell price times a fixed 0.951, minus buyPrice. For example, a
                // sell of 100 and a buyPrice of 80 give 95.1 − 80 = 15.1 and a Roi of 15.1 / 80 ≈
                // 0.189.
                var profit = (sellPrice * 0.951) - buyPrice;
                // Roi divides by buyPrice. A buyPrice of 0 therefore gives infinity or NaN on
                // every tutorial row rather than an exception.
                list.Add(new() { TypeId = -1, RegionId = 10000065, Region = "Kor-Azor", Location = "Sehmy VIII - Moon 2 - Hedion University", Owner = "Sehmy Tutorial", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.AmarrInstituteSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000020, Region = "Tash-Murkon", Location = "Emrayur III - Moon 1 - Royal Amarr Institute", Owner = "Emrayur Tutorial", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.ImperialAcademySell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000043, Region = "Domain", Location = "Chaven VIII - Moon 1 - Imperial Academy", Owner = "Chaven Tutorial", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.AppliedSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000016, Region = "Lonetrek", Location = "Todaki VI - Moon 1 - School of Applied Knowledge", Owner = "Todaki Tutorial", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.StateWarSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000002, Region = "The Forge", Location = "Kisogo VII - State War Academy", Owner = "Kisogo Tutorial", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.ScienceSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000016, Region = "Lonetrek", Location = "Amsen VI - Moon 1 - Science and Trade Institute", Owner = "Amsen Tutorial", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.AdvancedSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000068, Region = "Verge Vendor", Location = "Cistuvaert V - Moon 12 - Center for Advanced Studies", Owner = "Cistuvaert Tutorial", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.FedNavySell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000064, Region = "Essence", Location = "Duripant VII - Moon 6 - Federal Navy Academy", Owner = "Duripant Tutorial", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.CailleSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000032, Region = "Sinq Laison", Location = "Bourynes VII - Moon 2 - University of Caille", Owner = "Bourynes Tutorial", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.RepUniSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000030, Region = "Heimatar", Location = "Hulm VIII - Moon 2 - Republic University", Owner = "Hulm Tutorial", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.RepMilitarySell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000030, Region = "Heimatar", Location = "Ammold V - Republic Military School", Owner = "Ammold Tutorial", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.PatorSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000042, Region = "Metropolis", Location = "Ryddinjorn VI - Moon 2 - Pator Tech School", Owner = "Ryddinjorn Tutorial", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });
            }
        }

        /// <summary>
        /// Mirrors AddTutorial but reads a separate school price lookup, and writes school
        /// locations and "School" owner labels. Its twelve rows share the same names for the price
        /// fields, but in a slightly different row order.
        /// </summary>
        internal static void AddSchools(int typeId, List<MarketOrdersModel> list, double buyPrice)
        {
            if (AppState.Get.Preview)
            {
                var value = AppState.Get.Business.GetSchoolPricesForType(typeId);

                var sellPrice = value.HedionSell ?? double.NaN;
                // Same fixed 0.951 multiplier and buyPrice subtraction as the tutorial rows. A
                // missing price stays NaN through both Profit and Roi.
                var profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000065, Region = "Kor-Azor", Location = "Conoban VII - Moon 8 - Hedion University", Owner = "Conoban School", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.AmarrInstituteSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000020, Region = "Tash-Murkon", Location = "Pasha VII - Moon 3 - Royal Amarr Institute School", Owner = "Pasha School", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.ImperialAcademySell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000043, Region = "Domain", Location = "Deepari II - Imperial Academy", Owner = "Deepari School", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.AppliedSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000016, Region = "Lonetrek", Location = "Akiainavas III - School of Applied Knowledge", Owner = "Akiainavas School", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.ScienceSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000016, Region = "Lonetrek", Location = "Jouvulen III - Science and Trade Institute School", Owner = "Jouvulen School", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.StateWarSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000002, Region = "The Forge", Location = "Uitra VI - Moon 4 - State War Academy", Owner = "Uitra School", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.AdvancedSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000068, Region = "Verge Vendor", Location = "Clellinon VI - Moon 11 - Center for Advanced Studies School", Owner = "Clellinon School", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.FedNavySell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000064, Region = "Essence", Location = "Couster II - Moon 1 - Federal Navy Academy", Owner = "Couster School", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.CailleSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000032, Region = "Sinq Laison", Location = "Trossere VII - Moon 3 - University of Caille", Owner = "Trossere School", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.RepUniSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000030, Region = "Heimatar", Location = "Malukker I - Republic University", Owner = "Malukker School", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.RepMilitarySell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000030, Region = "Heimatar", Location = "Hadaugago II - Moon 1 - Republic Military School", Owner = "Hadaugago School", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });

                sellPrice = value.PatorSell ?? double.NaN;
                profit = (sellPrice * 0.951) - buyPrice;
                list.Add(new() { TypeId = -1, RegionId = 10000042, Region = "Metropolis", Location = "Embod IV - Moon 10 - Pator Tech School", Owner = "Embod School", Price = sellPrice, Profit = profit, Roi = profit / buyPrice });
            }
        }

        /// <summary>
        /// Recomputes Profit and Roi in place on each of the caller's own orders, against the
        /// caller's grossBuyPrice. An empty list simply does nothing.
        /// </summary>
        internal static void SetSellOrderProfits(List<MarketOrdersModel> userOrders, double grossBuyPrice)
        {
            foreach(var order in userOrders)
            {
                var sellPrice = order.Price;
                // IssuedBy is read through Value before the branch, so both branches expect every
                // order to carry an issuing character.
                var characterId = order.IssuedBy.Value;
                var locationId = order.LocationId;

                // A positive Duration selects the selling-with-sell-order factor. Any other
                // Duration is costed as an instant sale into a buy order.
                if (order.Duration > 0)
                {
                    var charSellWithSellOrderFactor = TaxService.GetSellingWithSellOrderFactor(characterId, locationId);
                    sellPrice = sellPrice * charSellWithSellOrderFactor;
                }
                else
                {
                    var charBuyFactor = TaxService.GetSellingToBuyOrderFactor(characterId, locationId);
                    sellPrice = sellPrice * charBuyFactor;
                }

                // Worked example: a sell price of 120, a factor of 0.95 and grossBuyPrice 100 give
                // a profit of 14. The Roi is then 14 / 100 = 0.14.
                order.Profit = sellPrice - grossBuyPrice;
                // Roi divides by grossBuyPrice, so a grossBuyPrice of 0 gives infinity or NaN for
                // every order.
                order.Roi = order.Profit / grossBuyPrice;
            }
        }

        /// <summary>
        /// Recomputes Profit and Roi in place on the caller's buy-side orders against netSellPrice.
        /// Each order's own price is its cost.
        /// </summary>
        internal static void SetBuyOrderProfits(List<MarketOrdersModel> userOrders, double netSellPrice)
        {
            foreach (var order in userOrders)
            {
                var buyPrice = order.Price;

                // Only orders with a positive Duration get the buying factor applied. Any other
                // order keeps its raw price as its cost.
                if (order.Duration > 0)
                {
                    
                    // IssuedBy and LocationId are read only inside this branch. Orders that skip
                    // the factor therefore do not need an issuing character.
                    var characterId = order.IssuedBy.Value;
                    var locationId = order.LocationId;

                    var charBuyFactor = TaxService.GetBuyingWithBuyOrderFactor(characterId, locationId);
                    buyPrice = buyPrice * charBuyFactor;
                }

                // Worked example: a price of 90, a factor of 1.01 and netSellPrice 100 give a cost
                // of 90.9, a profit of 9.1 and a Roi of about 0.1.
                order.Profit = netSellPrice - buyPrice;
                // Unlike the sell side, Roi here divides by the order's own adjusted cost rather
                // than by the fixed caller price, so each order has its own denominator.
                order.Roi = order.Profit / buyPrice;
            }
        }
    }
}
