/*
 * Seeds and maintains sync configuration rows in a SQL Server Compact database.
 * SetDefaultSyncModules writes every SyncModules row for one profile through a single updatable
 * result set: general and market modules, one row per stored custom market, per-character modules
 * for each user character, and per-corporation modules whose authorizing character is chosen by
 * corporation role. StoreSyncModule performs each insert and logs a SqlCeException instead of
 * rethrowing it, so one failed row does not stop the rest. ResetSyncProfiles empties both sync
 * tables and rebuilds the system profile, while StoreNewPrivateMarket records a structure and
 * registers buy and sell market options for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;

using GalraTec.Core.Models;
using EsiSharp;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    /// <summary>
    /// Expects cmd to be a TableDirect command on an open connection, because CommandText is set to
    /// a bare table name with an index rather than to a query.
    /// </summary>
    private void SetDefaultSyncModules(SqlCeCommand cmd, short profileId)
    {
        // Returns the key of the first entry, in dictionary enumeration order, whose roles include
        // the given flag. Entries with null roles are skipped, and the result is null when no
        // entry matches.
        int? FindUserWithRole(Dictionary<int, CorporationRolesModel> users, Roles role)
        {
            int? result = null;

            try
            {
                foreach (var user in users)
                {
                    if (user.Value != null && user.Value.Roles.HasFlag(role))
                    {
                        result = user.Key;
                        // Stopping at the first match means one character is chosen even when
                        // several hold the role.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // After a failure the method still returns whatever was found before it, usually
                // null, so the caller stores the module without an authorizing character.
                CoreState.Get.Logger?.Warning("Failed finding user with Rolw", ex, new
                {
                    role
                }, nameof(SetDefaultSyncModules));
            }

            return result;
        }

        cmd.CommandText = "SyncModules";
        cmd.IndexName = "PK_SyncModules";

        // This updatable result set is shared by every StoreSyncModule call below and is disposed
        // only after the corporation loop ends.
        using (var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
        {
            // General modules use subject id 0, and each one gets its own fixed frequency.
            StoreSyncModule(rs, profileId, SyncModulesEnum.General_Credits, 0, true, SyncFrequencyEnum.Daily);
            StoreSyncModule(rs, profileId, SyncModulesEnum.General_Account, 0, true, SyncFrequencyEnum.Never);
            StoreSyncModule(rs, profileId, SyncModulesEnum.General_Skills, 0, true, SyncFrequencyEnum.Never);
            StoreSyncModule(rs, profileId, SyncModulesEnum.General_Industry, 0, true, SyncFrequencyEnum.Duplicate);
            StoreSyncModule(rs, profileId, SyncModulesEnum.General_Industry_ContractOnCall, 0, true, SyncFrequencyEnum.Daily);
            StoreSyncModule(rs, profileId, SyncModulesEnum.General_Industry_ContractCourier, 0, true, SyncFrequencyEnum.OneHour);

            // The combined flag set is cast to long and stored in the subject id column of the
            // market overview row.
            MarketsVariations overview = MarketsVariations.MainHubs | MarketsVariations.Dynamic;

            StoreSyncModule(rs, profileId, SyncModulesEnum.Markets_Overview, (long)overview, true, SyncFrequencyEnum.Never);
            StoreSyncModule(rs, profileId, SyncModulesEnum.Markets_History, 0, true, SyncFrequencyEnum.Never);
            // No frequency is passed here, so this row's frequency column is written from a null
            // value.
            StoreSyncModule(rs, profileId, SyncModulesEnum.Markets_Patchnotes, 0, true, null);

            // A second TableDirect command on the same connection reads SyncCustomMarkets while
            // the SyncModules result set stays open. Column 0 is the structure id and column 1 the
            // authorizing character.
            var dbMarkets = cmd.Connection.CreateCommand();
            dbMarkets.CommandType = System.Data.CommandType.TableDirect;
            dbMarkets.CommandText = "SyncCustomMarkets";
            dbMarkets.IndexName = "PK_SyncCustomMarkets";

            using (var reader = dbMarkets.ExecuteReader())
            {
                while (reader.Read())
                {
                    long structureId = reader.GetInt64(0);
                    int authCharId = reader.GetInt32(1);

                    // Each stored custom market yields one row, with the structure id as subject
                    // and that market's own character as authorizer.
                    StoreSyncModule(rs, profileId, SyncModulesEnum.General_PlayerOwnedMarket, structureId, true, SyncFrequencyEnum.Never, authCharId);
                }
            }

            // Unlike the other modules, this one is inserted disabled.
            StoreSyncModule(rs, profileId, SyncModulesEnum.Global_PlayerOwnedMarkets, 0, false, SyncFrequencyEnum.Deactive);

            var dbUsers = GetUserCharacters();
            // Maps corporation id to a map of user character id to that character's corporation
            // roles, so corporation modules are written once per corporation rather than once per
            // character.
            var corpsCache = new Dictionary<int, Dictionary<int, CorporationRolesModel>>();

            foreach (var character in dbUsers)
            {
                // Character_Account is the only per-character module written without a frequency.
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_Account, character.CharacterId, true);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_WalletBalance, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_WalletJournal, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_MarketTransactions, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_BlueprintLibrary, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_Skills, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_Contracts, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_IndustryJobs, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_Mail, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_Notifications, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_Orders, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_Fittings, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_SkillQueue, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_Location, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_Ship, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_WarInteligence, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_LoyaltyPoints, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_Standings, character.CharacterId, true, SyncFrequencyEnum.Never);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Character_Contacts, character.CharacterId, true, SyncFrequencyEnum.Never);

                var dbCharacter = GetCharacter(character.CharacterId);

                // A corporation's inner map is created the first time one of its characters is
                // seen.
                if (!corpsCache.TryGetValue(dbCharacter.CorporationId, out var currentCorpLibrary))
                {
                    currentCorpLibrary = new Dictionary<int, CorporationRolesModel>();
                    corpsCache.Add(dbCharacter.CorporationId, currentCorpLibrary);
                }

                var characterSpecificCorporationData = GetCorporationRoles(character.CharacterId);

                // TryAdd fails only when the same character id has already been added for this
                // corporation. The first roles entry is kept and the repeat is only logged.
                if (!currentCorpLibrary.TryAdd(character.CharacterId, characterSpecificCorporationData))
                {
                    CoreState.Get.Logger?.Warning("Duplicate user character registered", new
                    {
                        profileId,
                        name = character.Name,
                        id = character.CharacterId
                    }, nameof(SetDefaultSyncModules));
                }
            }

            // Every inner map holds at least one character, because a corporation is added to the
            // cache only while one of its characters is being processed.
            foreach (var corporationCacheEntry in corpsCache)
            {
                int corporationId = corporationCacheEntry.Key;
                var currentCorpLibrary = corporationCacheEntry.Value;

                StoreSyncModule(rs, profileId, SyncModulesEnum.Corporation_Account, corporationId, true);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Corporation_Sheet, corporationId, true, SyncFrequencyEnum.Never);

                // Blueprint and asset modules are authorized by a Director. If none is found, null
                // is passed as the authorizing character.
                int? foundedCharacter = FindUserWithRole(currentCorpLibrary, Roles.Director);

                StoreSyncModule(rs, profileId, SyncModulesEnum.Corporation_BlueprintLibrary, corporationId, true, SyncFrequencyEnum.Never, foundedCharacter);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Corporation_Assets, corporationId, true, SyncFrequencyEnum.Never, foundedCharacter);

                // Wallet, journal, transaction and contract modules prefer an Accountant and fall
                // back to a JuniorAccountant.
                foundedCharacter = FindUserWithRole(currentCorpLibrary, Roles.Accountant);

                if (foundedCharacter == null)
                {
                    foundedCharacter = FindUserWithRole(currentCorpLibrary, Roles.JuniorAccountant);
                }

                StoreSyncModule(rs, profileId, SyncModulesEnum.Corporation_WalletBalance, corporationId, true, SyncFrequencyEnum.Never, foundedCharacter);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Corporation_WalletJournal, corporationId, true, SyncFrequencyEnum.Never, foundedCharacter);
                StoreSyncModule(rs, profileId, SyncModulesEnum.Corporation_MarketTransactions, corporationId, true, SyncFrequencyEnum.Never, foundedCharacter);
                // Contracts are stored disabled. When no accounting role is found, the first
                // character in the corporation's map is used, and that map is never empty here.
                StoreSyncModule(rs, profileId, SyncModulesEnum.Corporation_Contracts, corporationId, enabled: false, SyncFrequencyEnum.Deactive, authCharId: foundedCharacter ?? currentCorpLibrary.Keys.First());

                // Market orders repeat the Accountant lookup but fall back to Trader instead of
                // JuniorAccountant.
                foundedCharacter = FindUserWithRole(currentCorpLibrary, Roles.Accountant);

                if (foundedCharacter == null)
                {
                    foundedCharacter = FindUserWithRole(currentCorpLibrary, Roles.Trader);
                }

                StoreSyncModule(rs, profileId, SyncModulesEnum.Corporation_MarketOrders, corporationId, true, SyncFrequencyEnum.Never, foundedCharacter);

                // Industry jobs are authorized only by a FactoryManager, with no fallback.
                foundedCharacter = FindUserWithRole(currentCorpLibrary, Roles.FactoryManager);

                StoreSyncModule(rs, profileId, SyncModulesEnum.Corporation_IndustryJobs, corporationId, true, SyncFrequencyEnum.Never, foundedCharacter);
            }
        }
    }

    /// <summary>
    /// Column order is fixed: profile, module id as short, subject id, enabled flag, frequency as
    /// byte and authorizing character. Only SqlCeException is caught and logged, so any other
    /// exception reaches the caller.
    /// </summary>
    private static void StoreSyncModule(SqlCeResultSet rs, short profileId, SyncModulesEnum moduleId, long subjectId, bool enabled, SyncFrequencyEnum? syncFrequency = null, int? authCharId = null)
    {
        try
        {
            SqlCeUpdatableRecord record = rs.CreateRecord();
            record.SetInt16(0, profileId);
            record.SetInt16(1, (short)moduleId);
            record.SetInt64(2, subjectId);
            record.SetBoolean(3, enabled);
            // Casting the nullable enum to byte? keeps null as null, so an absent frequency is not
            // turned into 0.
            record.SetValue(4, ((byte?)syncFrequency).OrDbNull());
            record.SetValue(5, authCharId.OrDbNull());

            rs.Insert(record);
        }
        catch (SqlCeException ex)
        {
            CoreState.Get.Logger?.Warning("Could not store sync module", ex, new
            {
                profileId,
                moduleId,
                subjectId,
                enabled,
                syncFrequency,
                authCharId
            }, nameof(StoreSyncModule));
        }
    }

    /// <summary>
    /// Opens its own connection and deletes all modules and then all profiles before calling
    /// BuildSystemSyncProfile. The catch only rethrows, and the finally closes the connection
    /// whether or not a step fails.
    /// </summary>
    internal void ResetSyncProfiles()
    {
        SqlCeConnection db = new SqlCeConnection(_connectionString);
        try
        {
            db.Open();
            var cmd = db.CreateCommand();
            cmd.CommandText = @"DELETE FROM SyncModules";
            cmd.ExecuteNonQuery();

            cmd.CommandText = @"DELETE FROM SyncProfiles";
            cmd.ExecuteNonQuery();

            BuildSystemSyncProfile();
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            db.Close();
        }
    }

    /// <summary>
    /// Inserts the structure into SyncCustomMarkets, installs it through InstallPrivateMarket, then
    /// adds buy and sell market options. The method has no path that returns false: any failure
    /// propagates after the connection is closed.
    /// </summary>
    internal bool StoreNewPrivateMarket(SyncPrivateMarketModel model)
    {
        SqlCeConnection db = new SqlCeConnection(_connectionString);
        try
        {
            db.Open();

            var cmd = db.CreateCommand();
            cmd.CommandType = System.Data.CommandType.TableDirect;
            cmd.CommandText = "SyncCustomMarkets";
            cmd.IndexName = "PK_SyncCustomMarkets";

            // The result set is disposed before InstallPrivateMarket runs, which ends the insert
            // cursor first.
            using (var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                var record = rs.CreateRecord();

                // Columns are structure id, authorizing character, system and region, in that
                // order.
                record.SetInt64(0, model.StructureId);
                record.SetInt32(1, model.AuthCharacterId);
                record.SetInt32(2, model.SystemId);
                record.SetInt32(3, model.RegionId);

                rs.Insert(record);
            }

            InstallPrivateMarket(model);

            // The buy option uses the negated structure id so that it differs from the sell
            // option. For example, structure 1000 gives a buy market id of -1000 and a sell market
            // id of 1000.
            AddMarketOption(new MarketOptionModel()
            {
                MarketId = -model.StructureId,
                DisplayName = model.Name + " Buy",
                BuyOrders = true,
                OwnerId = model.OwnerId,
                SystemId = model.SystemId,
                RegionId = model.RegionId,
                ShowInBuy = true,
                ShowInSell = true
            });

            // The sell option keeps the positive structure id. Both options appear in the buy and
            // sell lists.
            AddMarketOption(new MarketOptionModel()
            {
                MarketId = model.StructureId,
                DisplayName = model.Name + " Sell",
                BuyOrders = false,
                OwnerId = model.OwnerId,
                SystemId = model.SystemId,
                RegionId = model.RegionId,
                ShowInBuy = true,
                ShowInSell = true
            });

            return true;
        }
        finally
        {
            db.Close();
        }
    }
}
