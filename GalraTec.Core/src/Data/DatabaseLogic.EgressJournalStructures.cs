/*
 * Builds a journal of items leaving the accounting groups' members: market sales, contracts sold
 * to outside buyers, and materials used by industry jobs. ComputeEgressJournal walks three
 * table-direct readers at once, and the GetNext* helpers move each reader to its next qualifying
 * row and return that row's date, or DateTime.MaxValue once the reader is exhausted. The same
 * partial class also creates the structure and tagged-type tables when they are missing, upserts
 * and reads structures by primary-key seeks, and lists tradable and tagged item types. Every
 * public entry point opens and disposes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using GalraTec.Core.Models;


namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    #region Egress

    /// <summary>
    /// Returns one record per qualifying sell transaction, one per item of each qualifying
    /// contract, and one per material of each industry job. Each record's EgressId equals its index
    /// in the list. The method is a three-way merge: each reader sits on its current qualifying
    /// row, and the loop takes the head with the earliest date, reads its columns and then advances
    /// only that reader.
    /// </summary>
    internal List<EgressModel> ComputeEgressJournal()
    {
        // The connection must stay open for the whole loop, because all three readers run on it
        // until the method returns.
        using var conn = new SqlCeConnection(this._connectionString);
        conn.Open();

        #region Preload
        // ownerIds filters reader rows in the GetNext* helpers, and names supplies OwnerName.
        // Group key 0 is left out, and a member id that appears in two groups makes names.Add
        // throw ArgumentException.
        var ownerIds = new HashSet<int>();
        var names = new Dictionary<int, string>();

        // Get names of all account members in all accounting groups, concat to one entry per member id:
        foreach (var accountingGroup in GetAccountingGroups().Where(k => k.Key != 0).ToList())
        {
            foreach (var member in accountingGroup.Value.Members.Values)
            {
                ownerIds.Add(member.MemberId);
                names.Add(member.MemberId, member.Name);
            }
        }

        // TableDirect with an IndexName returns the whole table in that index's order without any
        // SQL filter. The choice of rows happens in the GetNext* helpers.
        using var cmdTransactions = conn.CreateCommand();
        cmdTransactions.CommandType = CommandType.TableDirect;
        cmdTransactions.CommandText = "MarketTransactions";
        cmdTransactions.IndexName = "PK_MarketTransactions_TransactionId";

        using var cmdContracts = conn.CreateCommand();
        cmdContracts.CommandType = CommandType.TableDirect;
        cmdContracts.CommandText = "Contracts";
        cmdContracts.IndexName = "PK_ContractId";

        using var cmdIndustryJobs = conn.CreateCommand();
        cmdIndustryJobs.CommandType = CommandType.TableDirect;
        cmdIndustryJobs.CommandText = "IndustryJobs";
        cmdIndustryJobs.IndexName = "IDX_IndustryJobs_JobId";
        #endregion Preload

        // The three readers are open at the same time and each one advances on its own.
        using var rdTransactions = cmdTransactions.ExecuteReader();
        using var rdContracts = cmdContracts.ExecuteReader();
        using var rdIndustryJobs = cmdIndustryJobs.ExecuteReader();

        var nextSellTrans = DateTime.MinValue;
        var nextSellContract = DateTime.MinValue;
        var nextIndustry = DateTime.MinValue;

        // Priming step: each call leaves its reader on the first qualifying row, which the switch
        // below reads from. DateTime.MaxValue marks a stream with no rows left.
        nextSellTrans = GetNextSellTrans(rdTransactions, ownerIds);
        nextSellContract = GetNextSellContract(rdContracts, ownerIds);
        nextIndustry = GetNextIndustryJobStart(rdIndustryJobs, ownerIds);

        // Keyed by TypeId, and Add throws if a TypeId repeats. The dictionary supplies transaction
        // type names and the average prices used for contract items.
        var marketModels = GetMarketPriceModels();
        var marketPrices = new Dictionary<int, MarketPriceModel>();
        foreach (var marketModel in marketModels)
        {
            marketPrices.Add(marketModel.TypeId, marketModel);
        }

        var journal = new List<EgressModel>();

        // The loop ends only when all three streams have returned DateTime.MaxValue.
        while (nextSellTrans < DateTime.MaxValue || nextSellContract < DateTime.MaxValue || nextIndustry < DateTime.MaxValue)
        {
            // The transaction date is the default. A contract or industry date replaces it only
            // when strictly earlier, so ties go first to transactions and then to contracts.
            // Example: transaction 10:00, contract 10:00, industry 09:00 picks industry; with
            // industry at 11:00 it picks the transaction.
            TrackerContextTypes ctxType = TrackerContextTypes.MarketTransaction;

            var date = nextSellTrans;

            if (nextSellContract < date)
            {
                ctxType = TrackerContextTypes.Contract;
                date = nextSellContract;
            }

            if (nextIndustry < date)
            {
                ctxType = TrackerContextTypes.IndustryJob;
                date = nextIndustry;
            }

            EgressModel? record = null;

            switch (ctxType)
            {
                case TrackerContextTypes.MarketTransaction:
                {
                    // Column 9 chooses whether the owner is column 1 or column 12. This is the
                    // same rule GetNextSellTrans used to accept the row.
                    var ownerId = rdTransactions.GetBoolean(9)
                        ? rdTransactions.GetInt32(1)
                        : rdTransactions.GetInt32(12);

                    var typeId = rdTransactions.GetInt32(4);

                    // If the type has no market price, marketPriceModel stays null and TypeName
                    // falls back to GetItemType.
                    marketPrices.TryGetValue(typeId, out var marketPriceModel);

                    // journal.Count is read before Add, so EgressId equals the record's list
                    // index.
                    record = new EgressModel
                    {
                        EgressId = journal.Count,
                        ContextId = rdTransactions.GetInt64(0),
                        ContextType = ctxType,
                        OwnerId = ownerId,
                        OwnerName = names[ownerId],
                        Date = date,
                        TypeId = typeId,
                        TypeName = marketPriceModel?.TypeName ?? GetItemType(typeId).Name,
                        Quantity = rdTransactions.GetInt32(5),
                        UnitPrice = rdTransactions.GetDouble(6),
                        Status = TrackerStatus.Ready
                    };

                    journal.Add(record);

                    // The reader advances only after all columns of the current row have been
                    // read, because advancing moves it off that row.
                    nextSellTrans = GetNextSellTrans(rdTransactions, ownerIds);
                }
                    break;

                case TrackerContextTypes.Contract:
                {
                    // This branch spreads the contract's value from column 12 (null becomes 0)
                    // over its items in proportion to each item's average market price.
                    var contractId = rdContracts.GetInt32(0);

                    var ownerId = rdContracts.GetBoolean(2)
                        ? rdContracts.GetInt32(3)
                        : rdContracts.GetInt32(1);

                    var loaned = rdContracts.GetNullableDouble(12) ?? 0;

                    double conversionFactor = 1.0;

                    var items = GetContractItems(contractId);

                    var estimatedUnitPrices = 0.0;

                    foreach (var item in items)
                    {
                        marketPrices.TryGetValue(item.TypeId, out var averagePriceData);

                        // When loaned is 0, every item price is 0. An item with no market price
                        // gets an EstimatedUnitPrice of NaN and adds nothing to the sum, because
                        // the expression on the next line parses as (Quantity * averagePrice) ??
                        // 0.
                        var averagePrice =
                            loaned == 0
                                ? 0
                                : averagePriceData?.AveragePrice;

                        item.EstimatedUnitPrice = averagePrice ?? double.NaN;

                        estimatedUnitPrices += item.Quantity * averagePrice ?? 0f;
                    }

                    // Algebraically 1 + (L - E) / E equals L / E. Example: items 2 x 100 and 1 x
                    // 300 give E = 500; with loaned 1000 the factor is 2, so the rescaled unit
                    // prices 200 and 600 total 1000. When E = 0 and loaned > 0 the result is
                    // infinity, which the next check resets to 1.0.
                    conversionFactor = loaned == 0 ? 0 : 1 + (loaned - estimatedUnitPrices) / estimatedUnitPrices;

                    if (double.IsNaN(conversionFactor) || double.IsInfinity(conversionFactor))
                        conversionFactor = 1.0;

                    // Rescale:
                    foreach (var item in items)
                    {
                        // Items that had no market price keep NaN after scaling, since NaN times
                        // any factor is NaN.
                        item.EstimatedUnitPrice *= conversionFactor;
                        double.IsNaN(item.EstimatedUnitPrice ?? double.NaN);
                        // One record per item; every record shares the contract id, owner and
                        // accepted date.
                        record = new EgressModel
                        {
                            EgressId = journal.Count,
                            ContextId = contractId,
                            ContextType = ctxType,
                            OwnerId = ownerId,
                            OwnerName = names[ownerId],
                            Date = date,
                            TypeId = item.TypeId,
                            TypeName = item.TypeName,
                            Quantity = item.Quantity,
                            UnitPrice = item.EstimatedUnitPrice ?? 0,
                            Status = TrackerStatus.Ready
                        };
                        journal.Add(record);
                    }

                    // Advance only after every item record has been written from this row.
                    nextSellContract = GetNextSellContract(rdContracts, ownerIds);
                }
                    break;
                case TrackerContextTypes.IndustryJob:
                {
                    // The activity in column 3 picks which of the blueprint's activity models
                    // (blueprint from column 4) supplies the materials. The switch expression has
                    // no default arm, so an unlisted activity value throws
                    // SwitchExpressionException.
                    var activity = (IndustryActivityType)rdIndustryJobs.GetInt32(3);
                    var blueprintId = rdIndustryJobs.GetInt32(4);
                    var blueprintModel = GetIndustryModel(blueprintId);

                    var activityModel = activity switch
                    {
                        IndustryActivityType.Manufacturing => blueprintModel.Manufacture,
                        IndustryActivityType.ResearchTimeEfficiency => blueprintModel.ResearchTE,
                        IndustryActivityType.ResearchMaterialEfficiency => blueprintModel.ResearchME,
                        IndustryActivityType.Copying => blueprintModel.Copy,
                        IndustryActivityType.Invention => blueprintModel.Invention,
                        IndustryActivityType.Reactions => blueprintModel.Reaction
                    };

                    // Column 14 is the column GetNextIndustryJobStart filtered on, so it matches
                    // an id loaded into names.
                    var installerId = rdIndustryJobs.GetInt32(14);
                    var jobId = rdIndustryJobs.GetInt32(1);
                    var quantityRemaining = rdIndustryJobs.GetDouble(17);
                    var runCount = rdIndustryJobs.GetInt32(9);

                    // Quantity is the per-run amount times runs, e.g. 10 per run over 5 runs gives
                    // 50. UnitPrice is 0 and Status is FirstPass, unlike the Ready status of the
                    // other two branches.
                    foreach (var material in activityModel.Materials)
                    {
                        record = new EgressModel
                        {
                            EgressId = journal.Count,
                            ContextId = jobId,
                            ContextType = ctxType,
                            OwnerId = installerId,
                            OwnerName = names[installerId],
                            Date = date,
                            TypeId = material.TypeId,
                            TypeName = material.TypeName,
                            Quantity = material.Quantity * runCount,
                            UnitPrice = 0,
                            Status = TrackerStatus.FirstPass
                        };
                        journal.Add(record);
                    }

                    // The reader advances only after all material records for this job have been
                    // written.
                    nextIndustry = GetNextIndustryJobStart(rdIndustryJobs, ownerIds);
                }
                    break;
            }
        }

        return journal;
    }

    /// <summary>
    /// Advances until a row whose column 14 is in owners and whose column 7 date is non-null. Owned
    /// rows with a null date are skipped. The reader stays on the returned row so the caller can
    /// read its columns.
    /// </summary>
    private DateTime GetNextIndustryJobStart(SqlCeDataReader rd, HashSet<int> owners)
    {
        while (rd.Read())
        {
            var ownerId = rd.GetInt32(14);

            if (owners.Contains(ownerId))
            {
                var startDate = rd.GetNullableDate(7);

                if (startDate.HasValue)
                    return startDate.Value;
            }
        }

        return DateTime.MaxValue;
    }

    /// <summary>
    /// Same pattern, but only rows whose column 11 equals 101 qualify, and the date comes from
    /// column 16.
    /// </summary>
    private static DateTime GetNextIndustryJobDelivered(SqlCeDataReader rd, HashSet<int> owners)
    {
        while (rd.Read())
        {
            if (rd.GetByte(11) != 101) // 101 == delivered
                continue;

            var ownerId = rd.GetInt32(14);

            if (owners.Contains(ownerId))
            {
                var deliveredDate = rd.GetNullableDate(16);

                if (deliveredDate.HasValue)
                    return deliveredDate.Value;
            }
        }

        return DateTime.MaxValue;
    }

    /// <summary>
    /// Skips rows where column 6 is 3. A row qualifies when the issuing owner is a member, the
    /// buyer is not, and the accepted date (column 21) is non-null.
    /// </summary>
    private DateTime GetNextSellContract(SqlCeDataReader rd, HashSet<int> owners)
    {
        while (rd.Read())
        {
            if (rd.GetByte(6) == 3)
                continue;

            // There are contracts in strange format in EVE, in some contracts, the issuer is set to alliance
            var ownerId = rd.GetBoolean(2)
                ? rd.GetInt32(3)
                : rd.GetInt32(1);

            if (owners.Contains(ownerId))
            {
                var buyerId = rd.GetInt32(9);

                // Owners are allowed to sell to each other, but owners are not allowed to buy from themselves, as that
                // would make the accounting methodology impossible, by having assets being able to be purchased 
                // multiple times from the intracompany market
                if (!owners.Contains(buyerId))
                {
                    var acceptedDate = rd.GetNullableDate(21);

                    if (acceptedDate.HasValue)
                        return acceptedDate.Value;
                }
            }
        }

        return DateTime.MaxValue;
    }

    /// <summary>
    /// Mirror of GetNextSellContract: the buyer (column 9) must be a member, the seller must not
    /// be, and the accepted date must be set.
    /// </summary>
    private static DateTime GetNextBuyContract(SqlCeDataReader rd, HashSet<int> owners)
    {
        while (rd.Read())
        {
            if (rd.GetByte(6) == 3)
                continue;

            var buyerId = rd.GetInt32(9);

            if (owners.Contains(buyerId))
            {
                var sellerId = rd.GetBoolean(2)
                    ? rd.GetInt32(3)
                    : rd.GetInt32(1);

                if (!owners.Contains(sellerId))
                {
                    var acceptedDate = rd.GetNullableDate(21);

                    if (acceptedDate.HasValue)
                        return acceptedDate.Value;
                }
            }
        }

        return DateTime.MaxValue;
    }

    /// <summary>
    /// Skips buy rows (column 8). Column 9 chooses the seller between column 1 and column 12, and a
    /// null column 12 becomes 0, which matches only if 0 is in owners. The date comes from column
    /// 2.
    /// </summary>
    private static DateTime GetNextSellTrans(SqlCeDataReader rd, HashSet<int> owners)
    {
        while (rd.Read())
        {
            var isBuy = rd.GetBoolean(8);
            if (isBuy)
                continue;

            var sellingOwnerId = rd.GetBoolean(9)
                ? rd.GetInt32(1)
                : rd.GetNullableInt(12) ?? 0;

            if (owners.Contains(sellingOwnerId))
            {
                var transDate = rd.GetDateTime(2);
                return transDate;
            }
        }

        return DateTime.MaxValue;
    }

    /// <summary>
    /// Mirror of GetNextSellTrans for buy rows, reading column 12 as a non-nullable Int32.
    /// </summary>
    private static DateTime GetNextBuyTrans(SqlCeDataReader rd, HashSet<int> owners)
    {
        while (rd.Read())
        {
            var isBuy = rd.GetBoolean(8);
            if (!isBuy)
                continue;

            var buyingOwnerId = rd.GetBoolean(9)
                ? rd.GetInt32(1)
                : rd.GetInt32(12);

            if (owners.Contains(buyingOwnerId))
            {
                var transDate = rd.GetDateTime(2);
                return transDate;
            }
        }

        return DateTime.MaxValue;
    }

    #endregion Egress

    #region Journal-tracker

    /// <summary>
    /// Steps a ProfitTracker through its entries with ReadNext and GetCurrent until ReadNext
    /// returns false, and disposes the tracker on exit.
    /// </summary>
    internal void ComputeTrackingJournals()
    {
        using var tracker = new ProfitTracker();

        while (tracker.ReadNext())
        {
            tracker.GetCurrent();
        }
    }

    #endregion

    #region Structures and locations

    /// <summary>
    /// Fetch names of all accounts and characters part of accounting groups
    /// </summary>
    /// <returns>Lookup-table Character ID to character name</returns>
    private Dictionary<int, string> GetAccountingGroupMembers()
    {
        // Builds the same member-id-to-name map as the preload in ComputeEgressJournal, and also
        // throws on a member id repeated across groups.
        var members = new Dictionary<int, string>();
        var accountingGroups = GetAccountingGroups();

        foreach (var accountingGroup in accountingGroups.Where(k => k.Key != 0).ToList())
            foreach (var member in accountingGroup.Value.Members.Values)
                members.Add(member.MemberId, member.Name);

        return members;
    }

    /// <summary>
    /// Takes an open connection and reuses one command by swapping its CommandText. Each table is
    /// created only when the INFORMATION_SCHEMA count for its name is not 1, so repeated calls
    /// leave existing tables and data alone.
    /// </summary>
    private void SetupStructureTables(SqlCeConnection conn)
    {
        using var cmd = conn.CreateCommand();

        // First, check if tables exist

        cmd.CommandText = """SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Structures'""";
        var tableExists = (int)cmd.ExecuteScalar() == 1;

        if (!tableExists)
        {
            cmd.CommandText = """
                              CREATE TABLE Structures (
                                StructureId BIGINT NOT NULL,
                                Name NVARCHAR(100) NOT NULL,
                                OwnerId INT NOT NULL,
                                SystemId INT NOT NULL, 
                                X FLOAT,
                                Y FLOAT,
                                Z FLOAT,
                                TypeId INT,
                                CONSTRAINT PK_Structures PRIMARY KEY (StructureId))
                              """;

            cmd.ExecuteNonQuery();
        }

        cmd.CommandText = """SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'StructuresPublic'""";
        tableExists = (int)cmd.ExecuteScalar() == 1;

        if (!tableExists)
        {
            cmd.CommandText = """
                              CREATE TABLE StructuresPublic (
                                StructureId BIGINT NOT NULL,
                                Market BIT,
                                ManufacturingBasic BIT,
                                CONSTRAINT PK_StructuresPublic PRIMARY KEY (StructureId))
                              """;

            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Upsert keyed by StructureId through a seek on PK_Structures. The coordinates are written
    /// only when Position is non-null: a new row then keeps null coordinates, and an existing row
    /// keeps its stored ones.
    /// </summary>
    internal void StoreStructure(EsiSharp.Structure data)
    {
        using var conn = new SqlCeConnection(this._connectionString);
        conn.Open();

        using var cmd = conn.CreateCommand();
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "Structures";
        cmd.IndexName = "PK_Structures";

        using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);

        if (!rs.Seek(DbSeekOptions.FirstEqual, data.StructureId))
        {
            var ins = rs.CreateRecord();
            ins.SetInt64(0, data.StructureId);
            ins.SetString(1, data.Name);
            ins.SetInt32(2, data.OwnerId);
            ins.SetInt32(3, data.SystemId);
            if (data.Position is not null)
            {
                ins.SetDouble(4, data.Position.X);
                ins.SetDouble(5, data.Position.Y);
                ins.SetDouble(6, data.Position.Z);
            }
            ins.SetValue(7, data.TypeId.OrDbNull());

            rs.Insert(ins);
        }
        else
        {
            // Seek positions the result set at the match; Read moves onto that row so the
            // following Set* calls and Update apply to it.
            rs.Read();
            rs.SetString(1, data.Name);
            rs.SetInt32(2, data.OwnerId);
            rs.SetInt32(3, data.SystemId);
            if (data.Position is not null)
            {
                rs.SetDouble(4, data.Position.X);
                rs.SetDouble(5, data.Position.Y);
                rs.SetDouble(6, data.Position.Z);
            }
            rs.SetValue(7, data.TypeId.OrDbNull());

            rs.Update();
        }
    }

    /// <summary>
    /// Returns null when no row has the id. Columns 4 to 6 are not read, so the returned Structure
    /// carries no Position from this method.
    /// </summary>
    internal EsiSharp.Structure? GetStructure(long structureId)
    {
        using var conn = new SqlCeConnection(this._connectionString);
        conn.Open();

        using var cmd = conn.CreateCommand();
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "Structures";
        cmd.IndexName = "PK_Structures";

        EsiSharp.Structure? structure = null;

        using var rd = cmd.ExecuteReader();
        if (rd.Seek(DbSeekOptions.FirstEqual, structureId))
        {
            if (rd.Read())
                structure = new EsiSharp.Structure
                {
                    StructureId = rd.GetInt64(0),
                    Name = rd.GetString(1),
                    OwnerId = rd.GetInt32(2),
                    SystemId = rd.GetInt32(3),
                    TypeId = rd.GetNullableInt(7)
                };
        }

        return structure;
    }

    /// <summary>
    /// Lists the structures in one system, with owner, system, region and type names joined in.
    /// Because the joins are LEFT JOINs, a missing name gives null, and a missing region or type id
    /// gives 0.
    /// </summary>
    internal List<StructureModel> GetStructures(int systemId)
    {
        using var conn = new SqlCeConnection(this._connectionString);
        conn.Open();

        using var cmd = conn.CreateCommand();
        cmd.CommandText = $"""
                           SELECT ST.*, N.Name, S.Name, R.RegionId, R.Name, T.TypeName
                           FROM Structures ST
                           LEFT JOIN ResolvedNames N ON N.Id = ST.OwnerId
                           LEFT JOIN Systems S ON S.SystemId = ST.SystemId
                           LEFT JOIN Constellations C ON C.ConstellationId = S.ConstellationId
                           LEFT JOIN Regions R ON R.RegionId = C.RegionId
                           LEFT JOIN Types T on T.TypeId = ST.TypeId
                           WHERE ST.SystemId = @systemId
                           """;

        cmd.Parameters.AddWithValue("@systemId", systemId);

        var records = new List<StructureModel>();


        using var rd = cmd.ExecuteReader();
        while (rd.Read())
        {
            // ST.* returns the eight Structures columns (indexes 0 to 7, in CREATE TABLE order),
            // so the joined names begin at index 8.
            var record = new StructureModel
            {
                StructureId = rd.GetInt64(0),
                Name = rd.GetString(1),
                OwnerId = rd.GetInt32(2),
                SystemId = rd.GetInt32(3),
                TypeId = rd.GetNullableInt(7) ?? 0,
                Owner = rd.GetNullableString(8),
                System = rd.GetNullableString(9),
                RegionId = rd.GetNullableInt(10) ?? 0,
                Region = rd.GetNullableString(11),
                TypeName = rd.GetNullableString(12)
            };
            records.Add(record);
        }

        return records;
    }

    #endregion

    #region Items

    /// <summary>
    /// Creates TaggedTypes only when it is missing, with the same count check as
    /// SetupStructureTables; the caller supplies the open connection.
    /// </summary>
    private void SetupTaggedTypesTable(SqlCeConnection conn)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = """SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'TaggedTypes'""";
        var tableExists = (int)cmd.ExecuteScalar() == 1;

        if (!tableExists)
        {
            cmd.CommandText = """
                              CREATE TABLE TaggedTypes (
                                TypeId INT NOT NULL,
                                Tags BIGINT NOT NULL,
                                CONSTRAINT PK_TaggedTypes PRIMARY KEY (TypeId))
                              """;

            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Returns published types that have a market group. Note that the MarketGroupId column is
    /// stored into the model's GroupId.
    /// </summary>
    internal List<ItemTypeModel> GetTradableItemTypes()
    {
        using var conn = new SqlCeConnection(this._connectionString);
        conn.Open();

        using var cmd = conn.CreateCommand();

        cmd.CommandText = """
                          select T.TypeId, T.TypeName, T.MarketGroupId
                          from Types T
                          where T.Published = 1 and T.MarketGroupId is not null
                          """;

        using var rd = cmd.ExecuteReader();

        var types = new List<ItemTypeModel>();

        while (rd.Read())
        {
            var type = new ItemTypeModel
            {
                TypeId = rd.GetInt32(0),
                Name = rd.GetString(1),
                GroupId = rd.GetInt32(2)
            };
            types.Add(type);
        }

        return types;
    }

    /// <summary>
    /// TT.* yields TypeId and Tags at indexes 0 and 1, so the joined Types columns start at 2. A
    /// tagged type with no Types row gets null name and group fields. Tags is cast straight to the
    /// ItemTypeTags enum, and results are keyed by TypeId, which is unique as the primary key.
    /// </summary>
    internal Dictionary<int, TaggedTypeModel> GetTaggedItemTypes()
    {
        using var conn = new SqlCeConnection(this._connectionString);
        conn.Open();

        using var cmd = conn.CreateCommand();

        cmd.CommandText = """
                          select TT.*, T.TypeName, T.GroupId, T.MetaGroupId, T.MarketGroupId 
                          from TaggedTypes TT 
                          left join Types T on T.TypeId = TT.TypeId
                          """;

        var types = new Dictionary<int, TaggedTypeModel>();

        using var rd = cmd.ExecuteReader();
        while (rd.Read())
        {
            var type = new TaggedTypeModel
            {
                TypeId = rd.GetInt32(0),
                Tags = (ItemTypeTags)rd.GetInt64(1),
                Name = rd.GetNullableString(2),
                GroupId = rd.GetNullableInt(3),
                MetaGroup = (MetaGroupEnum?)rd.GetNullableByte(4),
                MarketGroupId = rd.GetNullableInt(5)
            };
            types.Add(type.TypeId, type);
        }

        return types;
    }

    /// <summary>
    /// Seeks the Types table, not TaggedTypes, so Tags is left at its default. Columns are read by
    /// position in Types: 0 id, 1 group, 2 name, 5 market group, 16 meta group. Returns null when
    /// the id is not found.
    /// </summary>
    internal TaggedTypeModel? GetTaggedType(int typeId)
    {
        using var conn = new SqlCeConnection(this._connectionString);
        conn.Open();

        using var cmd = conn.CreateCommand();
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "Types";
        cmd.IndexName = "PK_TypeId";

        TaggedTypeModel? type = null;

        using var rd = cmd.ExecuteReader();
        if (rd.Seek(DbSeekOptions.FirstEqual, typeId))
        {
            rd.Read();
            type = new TaggedTypeModel
            {
                TypeId = rd.GetInt32(0),
                Name = rd.GetString(2),
                GroupId = rd.GetInt32(1),
                MetaGroup = (MetaGroupEnum?)rd.GetNullableByte(16),
                MarketGroupId = rd.GetNullableInt(5)
            };
        }

        return type;
    }

    #endregion
}
