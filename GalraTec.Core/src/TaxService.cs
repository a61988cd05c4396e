/*
 * Computes per-character price multipliers for selling and buying at a marketplace and caches
 * them, along with the skills, standings and station owners they are built from. Every public
 * getter goes through GetTaxFactor. That method uses fixed rates from TaxSettings, or, when
 * TaxConfig is 3, derives station rates from the character's skill levels and standings. Events
 * clear the caches: any settings change drops all factors, and a skill or standing update drops
 * that character's inputs and, under TaxConfig 3, its factors.
 */
using System.Collections.Concurrent;
using GalraTec.Core.Config;

namespace GalraTec.Core;

static class TaxService
{
    /// <summary>
    /// Maps a character id to marketplace ids and then to computed factors. Each inner map is a
    /// plain Dictionary, so it is read and written under a lock on that dictionary.
    /// </summary>
    private static readonly ConcurrentDictionary<int, Dictionary<long, TaxFactor>> s_charLookup;

    // Station -> StationOwner
    private static readonly Dictionary<int, StationOwner> s_stationOwners;

    // Character -> Skills
    private static readonly ConcurrentDictionary<int, TradeSkills> s_skills;

    // Character -> StandingRecord
    private static readonly ConcurrentDictionary<int, Dictionary<long, StandingRecord>> s_standings;


    /// <summary>
    /// Runs on first use of TaxService and subscribes to settings and business events, so
    /// CoreState.Get.Business must already be usable at that point.
    /// </summary>
    static TaxService()
    {
        s_charLookup = new();
        s_stationOwners = new();
        s_skills = new();
        s_standings = new();

        TaxSettings.Get().SettingsChanged += TaxService_SettingsChanged;

        var business = CoreState.Get.Business;

        business.CharacterSkillsUpdated += Business_CharacterSkillsUpdated;
        business.CharacterStandingsUpdated += Business_CharacterStandingsUpdated;
    }

    private static void Business_CharacterStandingsUpdated(int characterId)
    {
        // Factors are dropped only when a cached standing was actually removed, and only under
        // TaxConfig 3, where factors depend on standings.
        if(s_standings.TryRemove(characterId, out _))
        {
            if(TaxSettings.Get().TaxConfig == 3)
            {
                s_charLookup.TryRemove(characterId, out _);
            }
        }
    }

    private static void Business_CharacterSkillsUpdated(int characterId)
    {
        if(s_skills.TryRemove(characterId, out _))
        {
            if(TaxSettings.Get().TaxConfig == 3)
            {
                s_charLookup.TryRemove(characterId, out _);
            }
        }
    }

    private static void TaxService_SettingsChanged(TaxSettings obj)
    {
        s_charLookup.Clear();
    }

    internal static double GetSellingToBuyOrderFactor(int characterId, long marketPlaceId)
    {
        var res = GetTaxFactor(characterId, marketPlaceId);
        return res.SellToBuyOrder;
    }
    internal static double GetSellingWithSellOrderFactor(int characterId, long marketPlaceId)
    {
        var res = GetTaxFactor(characterId, marketPlaceId);
        return res.SellWithSellOrder;
    }

    internal static double GetBuyingWithBuyOrderFactor(int characterId, long marketPlaceId)
    {
        var res = GetTaxFactor(characterId, marketPlaceId);
        return res.BuyWithBuyOrder;
    }

    private static TaxFactor GetTaxFactor(int characterId, long marketPlaceId)
    {
        if (!s_charLookup.TryGetValue(characterId, out var lookup))
        {
            s_charLookup.TryAdd(characterId, lookup = new ());
        }

        TaxFactor? factor;
        bool found;
        // The factor is computed outside the lock, so two threads can build the same one at once;
        // TryAdd keeps whichever is stored first.
        lock (lookup) found = lookup.TryGetValue(marketPlaceId, out factor);
        if (!found)
        {
            factor = new ();
            var ts = TaxSettings.Get();

            // Ids below this bound are treated as stations and cast to int for the owner lookup.
            // Other ids use the settings' Upwell broker fee and surcharge.
            if (marketPlaceId < 64000000)
            {
                if (ts.TaxConfig == 3)
                {
                    var skills = GetTradeSkills(characterId);
                    var owner = GetStationOwner((int)marketPlaceId);
                    var standings = GetStandingRecord(characterId, owner);

                    // Example: BaseSalesTax 0.075 and Accounting 5 give 0.075 × 0.45 = 0.03375.
                    // BaseBrokerFee 0.03 with Broker Relations 5, faction standing 5 and
                    // corporation standing 2 gives 0.03 − 0.015 − 0.0015 − 0.0004 = 0.0131.
                    // SellWithSellOrder is then 0.95315 and BuyWithBuyOrder is 1.0131.
                    var stationSalesTax = (double)(ts.BaseSalesTax * (1 - (0.11M * skills.AccountingSkill)));
                    var npcBrokerFee = (double)(ts.BaseBrokerFee
                        - (0.003M * skills.BrokerRelationsSkill)
                        - (0.0003M * standings.Faction)
                        - (0.0002M * standings.Corporation));

                    // With Advanced Broker Relations at level 5 this is 1 − (0.5 + 0.3) = 0.2; at
                    // level 0 it is 0.5.
                    var reListFactor = (double)(1.0M - (0.5M + 0.06M * skills.AdvBrokerRelationsSkill));

                    factor.SellWithSellOrder = 1.0 - (stationSalesTax + npcBrokerFee);
                    factor.SellToBuyOrder = 1.0 - stationSalesTax;
                    factor.BuyWithBuyOrder = 1.0 + npcBrokerFee;
                    factor.RelistFactor = reListFactor;
                }
                else
                {
                    // Outside TaxConfig 3 the rates come straight from settings, converted from
                    // decimal to double.
                    factor.SellWithSellOrder = (double)(1.0M - (ts.SalesTax + ts.NpcBrokerFee));
                    factor.SellToBuyOrder = (double)(1.0M - ts.SalesTax);
                    factor.BuyWithBuyOrder = (double)(1.0M + ts.NpcBrokerFee);
                    factor.RelistFactor = (double)ts.RelistDiscount;
                }
            }
            else
            {
                factor.SellWithSellOrder = (double)(1.0M - (ts.SalesTax + ts.UpwellBrokerFee + ts.BaseCcpSurcharge));
                factor.SellToBuyOrder = (double)(1.0M - ts.SalesTax);
                factor.BuyWithBuyOrder = (double)(1.0M + ts.UpwellBrokerFee + ts.BaseCcpSurcharge);

                if (ts.TaxConfig == 3)
                {
                    var skills = GetTradeSkills(characterId);
                    var reListFactor = (double)(1.0M - (0.5M + 0.06M * skills.AdvBrokerRelationsSkill));

                    factor.RelistFactor = reListFactor;
                }
                else
                {
                    factor.RelistFactor = (double)ts.RelistDiscount;
                }
            }

            lock (lookup) lookup.TryAdd(marketPlaceId, factor);
        }

        return factor;
    }

    /// <summary>
    /// Standings are cached per character and keyed by the station owner's corporation id. The
    /// faction value is stored in the same record, so it is looked up once per owning corporation.
    /// </summary>
    private static StandingRecord GetStandingRecord(int characterId, StationOwner stationOwner)
    {
        if (!s_standings.TryGetValue(characterId, out var lookup))
        {
            s_standings.TryAdd(characterId, lookup = new ());
        }

        StandingRecord? standingRecord;
        bool found;
        lock (lookup) found = lookup.TryGetValue(stationOwner.CorporationId, out standingRecord);
        if (!found)
        {
            var standings = CoreState.Get.DB.GetStandings(characterId);
            var corpStanding = standings.Find(x => x.FromId == stationOwner.CorporationId);
            var facStanding = standings.Find(x => x.FromId == stationOwner.FactionId);

            // A missing corporation or faction standing counts as 0.
            standingRecord = new ()
            {
                Corporation = (decimal)(corpStanding?.BaseStanding ?? 0f),
                Faction = (decimal)(facStanding?.BaseStanding ?? 0f),
            };

            lock (lookup) lookup.TryAdd(stationOwner.CorporationId, standingRecord);
        }

        return standingRecord;
    }

    /// <summary>
    /// Reads the three skill levels once per character and caches them until a skills update event
    /// removes the entry; a skill the character lacks counts as level 0.
    /// </summary>
    private static TradeSkills GetTradeSkills(int characterId)
    {
        if (!s_skills.TryGetValue(characterId, out var skills))
        {
            var allSkills = CoreState.Get.Business.GetCharacterSkills(characterId, false);
            skills = new()
            {
                AccountingSkill = allSkills.TryGetValue(16622, out var s1) ? s1.ActiveLevel : (byte)0,
                BrokerRelationsSkill = allSkills.TryGetValue(3446, out var s2) ? s2.ActiveLevel : (byte)0,
                AdvBrokerRelationsSkill = allSkills.TryGetValue(16597, out var s3) ? s3.ActiveLevel : (byte)0,
            };
            s_skills.TryAdd(characterId, skills);
        }
        return skills;
    }

    private static StationOwner GetStationOwner(int stationId)
    {
        StationOwner? stationOwner;
        bool found;
        lock (s_stationOwners) found = s_stationOwners.TryGetValue(stationId, out stationOwner);
        if (!found)
        {
            try
            {
                var station = CoreState.Get.DB.GetStation(stationId);
                // A station without an owner, or a corporation without a faction, throws when the
                // nullable value is read. The catch logs the station id and rethrows, and nothing
                // is cached, so the next call tries again.
                var corporationId = station.Owner!.Value;
                var corp = CoreState.Get.DB.GetCorporation(corporationId);
                var factionId = corp.FactionId!.Value;

                stationOwner = new ()
                {
                    CorporationId = corporationId,
                    FactionId = factionId,
                };

                lock (s_stationOwners) s_stationOwners.TryAdd(stationId, stationOwner);
            }
            catch(Exception ex)
            {
                CoreState.Get.Logger?.Error("Unable to resolve station owner", ex, new { stationId });
                throw;
            }
        }

        return stationOwner;
    }

    /// <summary>
    /// Each field is a price multiplier: 1 minus the fees for the two sale cases and 1 plus the
    /// broker fees for buy orders; RelistFactor is stored alongside them.
    /// </summary>
    private class TaxFactor
    {
        public double SellWithSellOrder;
        public double SellToBuyOrder;
        public double BuyWithBuyOrder;
        public double RelistFactor;
    }

    private class StationOwner
    {
        public long CorporationId;
        public int FactionId;
    }

    private class TradeSkills
    {
        public byte AccountingSkill;
        public byte BrokerRelationsSkill;
        public byte AdvBrokerRelationsSkill;
    }

    private class StandingRecord
    {
        public decimal Corporation;
        public decimal Faction;
    }
}
