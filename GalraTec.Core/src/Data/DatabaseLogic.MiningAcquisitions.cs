/*
 * Runs SQL Server Compact queries for market statistics, the mining ledger and an acquisition
 * history, for the partial DatabaseLogic class. Each public-to-assembly method opens its own
 * SqlCeConnection from _connectionString and closes it in a finally block, so no connection state
 * is shared between calls. The setup methods create the MiningLedger table and the IndustryJobs
 * JobId index. ComputeAcquisitions depends on that index, because it walks IndustryJobs through
 * it. ComputeAcquisitions merges buy transactions, bought contracts and delivered industry jobs
 * into one date-ordered list of IngressModel entries, and it can also add entries for surplus
 * assets.
 */
using EsiSharp;
using GalraTec.Core.Models;
using System.Data;
using System.Data.SqlServerCe;

namespace GalraTec.Core.Data;

#nullable enable

internal partial class DatabaseLogic
{
    /// <summary>
    /// Returns the average daily traded volume per type in a region since from, limited to types
    /// that appear as products in IndustryActivityProducts. Any exception is logged and swallowed,
    /// so the caller gets whatever rows were read before the failure, possibly an empty dictionary.
    /// </summary>
    internal Dictionary<int, decimal> GetIndustryProductAvgTradeVolumes(int regionId, DateTime from)
    {
        var conn = new SqlCeConnection(_connectionString);

        // The whole-day span is put into the SQL text as the divisor. For example, from 30 days
        // ago with a summed volume of 600 gives an AvgVol of 20. Partial days are truncated by
        // TimeSpan.Days.
        var days = (DateTime.UtcNow - from).Days;

        var industryProductAvgVolume = new Dictionary<int, decimal>();

        try
        {
            conn.Open();

            var command = conn.CreateCommand();
            // Volume is cast to numeric(38,2) before summing, so large totals and the division
            // keep two decimal places. Because of the group by, each TypeId appears once, so the
            // Add below never meets a duplicate key.
            command.CommandText = "select S.TypeId, " +
                $"(sum(CAST(S.Volume as numeric(38,2))) / {days}) as AvgVol " +
                "from MarketStatistics S " +
                "where S.RegionId = @regionId and S.Date > @from and S.TypeId in (select distinct ProductId from IndustryActivityProducts) group by S.TypeId";
            command.Parameters.AddWithValue("regionId", regionId);
            command.Parameters.AddWithValue("from", from);
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    var typeid = reader.GetInt32(0);
                    var advVolume = reader.GetDecimal(1);

                    industryProductAvgVolume.Add(typeid, advVolume);
                }
            }
        }
        catch (Exception ex)
        {
            // Only regionId is attached to the log entry. The method carries on and returns the
            // dictionary as filled so far.
            CoreState.Get.Logger.Error(ex, new { regionId }, "GetIndustryProductAvgTradeVolumes");
        }
        finally
        {
            conn.Close();
        }

        return industryProductAvgVolume;
    }

    /// <summary>
    /// Returns the average daily volume of one type in one region since from, or null when no
    /// MarketStatistics rows match. Unlike the per-region method above, exceptions are not caught
    /// here and reach the caller after the connection is closed.
    /// </summary>
    internal double? GetHistoricRegionAvgTradeVolume(int regionId, int typeId, DateTime from)
    {
        var conn = new SqlCeConnection(_connectionString);

        var days = (DateTime.UtcNow - from).Days;

        try
        {
            conn.Open();

            var command = conn.CreateCommand();
            command.CommandText = "select " +
                $"(sum(CAST(S.Volume as numeric(38,2))) / {days}) as AvgVol " +
                "from MarketStatistics S " +
                "where S.RegionId = @regionId and S.TypeId = @typeId and S.Date > @from";
            command.Parameters.AddWithValue("regionId", regionId);
            command.Parameters.AddWithValue("typeId", typeId);
            command.Parameters.AddWithValue("from", from);

            var r = command.ExecuteScalar();

            // SUM over zero rows yields NULL, which ExecuteScalar returns as DBNull.Value, and
            // that becomes null here. Otherwise the numeric result is converted to double.
            return r != DBNull.Value ? Convert.ToDouble(r) : null;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Returns the volume-weighted average price of one type in one region since from, or null when
    /// no rows match. For example, 10 units at 5.0 and 30 units at 7.0 give (50 + 210) / 40 = 6.5.
    /// </summary>
    internal double? GetHistoricRegionAvgTradePrice(int regionId, int typeId, DateTime from)
    {
        var conn = new SqlCeConnection(_connectionString);

        var days = (DateTime.UtcNow - from).Days;

        try
        {
            conn.Open();

            var command = conn.CreateCommand();
            // Each day's Average is weighted by that day's volume, so high-volume days dominate
            // the result.
            command.CommandText = $"select SUM(CAST(S.Volume as numeric(38,2)) * S.Average) / SUM(CAST(S.Volume as numeric(38,2))) " +
                "as AvgPrice from MarketStatistics S " +
                "where S.RegionId = @regionId and S.TypeId = @typeId and S.Date > @from";
            command.Parameters.AddWithValue("regionId", regionId);
            command.Parameters.AddWithValue("typeId", typeId);
            command.Parameters.AddWithValue("from", from);

            var r = command.ExecuteScalar();

            return r != DBNull.Value ? (double)r : null;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Builds the average daily volume and the volume-weighted average price for every type traded
    /// in a region since from, keyed by TypeId. Rows on the from date itself are included here
    /// (&gt;=), whereas the single-type queries use a strict &gt;.
    /// </summary>
    internal Dictionary<int, (double avgPrice, double avgVolume)> GetHistoricRegionMarketStats(int regionId, DateTime from)
    {
        var conn = new SqlCeConnection(_connectionString);

        // Measured from the start of from's day to now. This value is used only when the region
        // has no recorded market-history sync date.
        var calcDays = (DateTime.UtcNow - from.Date).Days;

        try
        {
            conn.Open();

            var command = conn.CreateCommand();
            var regionLastUpdated = CoreState.Get.RegionStatsDB.GetLastModifiedDateFor(SyncGroup.MarketHistory, regionId);
            // When the region's last MarketHistory sync time is known, the divisor runs from from
            // to that sync time instead of to now. For example, a sync 10 days after from gives a
            // divisor of 10, so days after the last sync don't dilute the average.
            var days = regionLastUpdated.HasValue ? (regionLastUpdated.Value - from).Days : calcDays;

            // The first aggregate is the daily volume average and the second is the weighted
            // price. Their column order (TypeId, AvgVol, AvgPrice) must match the ordinals read
            // below.
            command.CommandText = $"select S.TypeId, (SUM(CAST(S.Volume as numeric(38,2))) / {days}) as AvgVol, " +
                "SUM(CAST(S.Volume as numeric(38,2)) * S.Average) / SUM(CAST(S.Volume as numeric(38,2))) " +
                "as AvgPrice from MarketStatistics S " +
                "where S.RegionId = @regionId and S.Date >= @from group by S.TypeId";
            command.Parameters.AddWithValue("regionId", regionId);
            command.Parameters.AddWithValue("from", from);

            var result = new Dictionary<int, (double avgPrice, double avgVolume)>();

            using var reader = command.ExecuteReader();
            while (reader.Read())
            {
                var typeid = reader.GetInt32(0);
                // AvgVol is a numeric(38,2) result. It is read as SqlDecimal, which holds the full
                // 38-digit precision, and is then converted to double. AvgPrice at ordinal 2 is
                // read directly as a double.
                var avgVolume = reader.GetSqlDecimal(1).ToDouble();
                var avgPrice = reader.GetDouble(2);

                result.Add(typeid, (avgPrice, avgVolume));
            }

            return result;
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// This method ensures we always have a mining ledger table to read/write to
    /// </summary>
    private void SetupMiningTables(SqlCeConnection conn)
    {
        var command = conn.CreateCommand();
        command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MiningLedger'";
        // The table and its owner index are created only when the schema count isn't exactly 1, so
        // calling this on every open is harmless once the table exists. The caller supplies an
        // already open connection.
        if ((int)command.ExecuteScalar() != 1)
        {
            // Column order here fixes the ordinals used elsewhere: OwnerId 0, Date 1, SystemId 2,
            // TypeId 3, Quantity 4. The primary key over all four leading columns is what
            // UpdateMiningLedger seeks on.
            command.CommandText = "CREATE TABLE MiningLedger (" +
                "OwnerId INT NOT NULL," +
                "Date DATETIME NOT NULL, " +
                "SystemId INT NOT NULL," +
                "TypeId INT NOT NULL," +
                "Quantity BIGINT NOT NULL," +
                "CONSTRAINT PK_MiningLedger PRIMARY KEY (OwnerId, Date, SystemId, TypeId))";
            command.ExecuteNonQuery();

            command.CommandText = "CREATE INDEX IDX_MiningLedger_Owner ON MiningLedger(OwnerId)";
            command.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Returns all mining ledger rows for one owner, newest first, with system and type names
    /// joined in.
    /// </summary>
    internal List<MiningRecordModel> GetMiningRecordModels(int ownerId)
    {
        var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            var command = conn.CreateCommand();
            // M.* expands to the five MiningLedger columns in table order, so S.Name lands at
            // ordinal 5 and T.TypeName at 6. The left joins keep ledger rows whose system or type
            // is unknown, leaving those names null.
            command.CommandText = "select M.*, S.Name, T.TypeName " +
                "from MiningLedger M " +
                "left join Systems S on S.SystemId = M.SystemId " +
                "left join Types T on T.TypeId = M.TypeId " +
                "where M.OwnerId=@owner order by M.Date DESC";
            command.Parameters.AddWithValue("@owner", ownerId);

            var list = new List<MiningRecordModel>();

            using (SqlCeDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Ordinal 0 (OwnerId) is skipped because every row already belongs to ownerId.
                    // The name columns are read with GetNullableString because of the left joins.
                    var record = new MiningRecordModel
                    {
                        Date = reader.GetDateTime(1),
                        SystemId = reader.GetInt32(2),
                        TypeId = reader.GetInt32(3),
                        Quantity = reader.GetInt64(4),
                        SystemName = reader.GetNullableString(5),
                        TypeName = reader.GetNullableString((6))
                    };
                    list.Add(record);
                }
            }

            return list;
        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Upserts ledger entries for one owner. An entry whose key (owner, date, system, type) already
    /// exists has its Quantity overwritten, and any other entry is inserted. Feeding the same
    /// ledger twice therefore leaves one row per key, holding the latest quantity.
    /// </summary>
    internal void UpdateMiningLedger(int ownerId, List<MiningRecord> ledger)
    {
        var conn = new SqlCeConnection(_connectionString);

        try
        {
            conn.Open();
            var cmd = conn.CreateCommand();
            // TableDirect with an index name opens the MiningLedger table through PK_MiningLedger,
            // so the result set can be searched with Seek instead of a query per record.
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "MiningLedger";
            cmd.IndexName = "PK_MiningLedger";

            using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
            foreach (var record in ledger)
            {
                // The seek values must be given in primary-key column order: OwnerId, Date,
                // SystemId, TypeId. Read positions the result set on the matched row before
                // SetInt64 changes column 4 (Quantity).
                if (rs.Seek(DbSeekOptions.FirstEqual, ownerId, record.Date, record.SolarSystemId, record.TypeId))
                {
                    rs.Read();
                    rs.SetInt64(4, record.Quantity);
                    rs.Update();
                }
                else
                {
                    // New rows are filled by ordinal in the CREATE TABLE column order.
                    var r = rs.CreateRecord();
                    r.SetInt32(0, ownerId);
                    r.SetDateTime(1, record.Date);
                    r.SetInt32(2, record.SolarSystemId);
                    r.SetInt32(3, record.TypeId);
                    r.SetInt64(4, record.Quantity);
                    rs.Insert(r);
                }
            }
        }
        catch (System.Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Entry point for callers without a connection. Passing null makes the private overload open
    /// one of its own.
    /// </summary>
    internal void SetupProfitTables()
    {
        SetupProfitTables(null);
    }

    /// <summary>
    /// Checks the profit journal tables and makes sure IndustryJobs has the JobId index. The table
    /// counts are read and discarded. Only the index is created when it is missing.
    /// </summary>
    private void SetupProfitTables(SqlCeConnection? conn)
    {
        if (conn == null)
        {
            conn = new SqlCeConnection(_connectionString);
            conn.Open();
        }
        var command = conn.CreateCommand();
        command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AcquisitionJournal'";
        _ = (int)command.ExecuteScalar();

        command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'TradeJournal'";
        _ = (int)command.ExecuteScalar();

        command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ProfitJournal'";
        _ = (int)command.ExecuteScalar();

        // ComputeAcquisitions opens IndustryJobs through IDX_IndustryJobs_JobId, so this index
        // must exist before that method runs.
        command.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_NAME = 'IDX_IndustryJobs_JobId'";
        if ((int)command.ExecuteScalar() == 0)
        {
            command.CommandText = "CREATE INDEX IDX_IndustryJobs_JobId ON IndustryJobs (JobId ASC)";
            command.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Builds a chronological list of acquisitions for members of every accounting group except
    /// group 0. It performs a three-way merge over market transactions, contracts and industry
    /// jobs, always taking whichever source has the earliest pending date. Each acquisition becomes
    /// an IngressModel whose Remains starts equal to its Quantity. AcquisitionId is the entry's
    /// index in the returned list.
    /// </summary>
    internal List<IngressModel> ComputeAcquisitions(bool includeExcessInventory = false)
    {
        var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var lookupMembers = new HashSet<int>();
            var ownerNames = new Dictionary<int, string>();
            // Group key 0 is skipped, so its members' activity is never collected. ownerNames.Add
            // throws if one member id appears in two non-zero groups. Later lookups through
            // ownerNames[ownerId] throw for any owner not collected here.
            foreach (var accountingGroup in GetAccountingGroups())
            {
                if (accountingGroup.Key == 0) continue;
                foreach (var member in accountingGroup.Value.Members.Values)
                {
                    lookupMembers.Add(member.MemberId);
                    ownerNames.Add(member.MemberId, member.Name);
                }
            }

            // Prepare readers
            //MarketTransaction
            SqlCeCommand marketTransCommand = conn.CreateCommand();
            marketTransCommand.CommandType = CommandType.TableDirect;
            marketTransCommand.CommandText = "MarketTransactions";
            marketTransCommand.IndexName = "PK_MarketTransactions_TransactionId";
            //Contract
            SqlCeCommand contractsCommand = conn.CreateCommand();
            contractsCommand.CommandType = CommandType.TableDirect;
            contractsCommand.CommandText = "Contracts";
            contractsCommand.IndexName = "PK_ContractId";
            //IndustryJobs
            SqlCeCommand industryJobsCommand = conn.CreateCommand();
            industryJobsCommand.CommandType = CommandType.TableDirect;
            industryJobsCommand.CommandText = "IndustryJobs";
            industryJobsCommand.IndexName = "IDX_IndustryJobs_JobId";

            // All three readers stay open at once on the same connection and are advanced
            // independently by the GetNext helpers.
            using var marketTransReader = marketTransCommand.ExecuteReader();
            using var contractReader = contractsCommand.ExecuteReader();
            using var industryJobsReader = industryJobsCommand.ExecuteReader();

            // Get first ingress entries
            var nextMarketTransaction = DateTime.MinValue;
            var nextContract = DateTime.MinValue;
            var nextIndustryJob = DateTime.MinValue;

            // Each helper positions its reader on the next qualifying row and returns that row's
            // date. The reader's current row is then read in the matching switch case below.
            nextMarketTransaction = GetNextBuyTrans(marketTransReader, lookupMembers);
            nextContract = GetNextBuyContract(contractReader, lookupMembers);
            nextIndustryJob = GetNextIndustryJobDelivered(industryJobsReader, lookupMembers);
            // Market prices are indexed by TypeId for type names and average prices. Duplicate
            // TypeIds in the price list would make Add throw.
            var marketPrices = GetMarketPriceModels();
            var marketTypes = new Dictionary<int, MarketPriceModel>();
            foreach (var mp in marketPrices)
            {
                marketTypes.Add(mp.TypeId, mp);
            }

            var sumVolumeForType = new Dictionary<int, long>();
            var ingressList = new List<IngressModel>();
            // while we have unexpired ingress entries
            while (nextMarketTransaction < DateTime.MaxValue || nextContract < DateTime.MaxValue || nextIndustryJob < DateTime.MaxValue)
            {
                // figure out which have the lowest (earliest) expiry date
                var nextState = TrackerContextTypes.MarketTransaction;
                var nextDate = nextMarketTransaction;
                // Strict comparisons break ties in the order market transaction, then contract,
                // then industry job.
                if (nextContract < nextDate)
                {
                    nextState = TrackerContextTypes.Contract;
                    nextDate = nextContract;
                }
                if (nextIndustryJob < nextDate)
                {
                    nextState = TrackerContextTypes.IndustryJob;
                    nextDate = nextIndustryJob;
                }
                IngressModel? record = null;
                switch (nextState)
                {
                    case TrackerContextTypes.MarketTransaction:
                        {
                            // Column 9 decides whether the owner is taken from column 1 or from
                            // column 12. In either case the result must be a collected member for
                            // the ownerNames lookup to succeed.
                            var ownerId = marketTransReader.GetBoolean(9) ? marketTransReader.GetInt32(1) : marketTransReader.GetInt32(12);
                            var typeId = marketTransReader.GetInt32(4);
                            marketTypes.TryGetValue(typeId, out var info);
                            record = new IngressModel
                            {
                                AcquisitionId = ingressList.Count,
                                ContextId = marketTransReader.GetInt64(0),
                                ContextType = nextState,
                                OwnerId = ownerId,
                                OwnerName = ownerNames[ownerId],
                                Date = nextDate,
                                TypeId = typeId,
                                TypeName = info?.TypeName ?? GetItemType(typeId).Name,
                                Quantity = marketTransReader.GetInt32(5),
                                UnitCost = marketTransReader.GetDouble(6),
                                Status = TrackerStatus.Ready,
                                Remains = 0
                            };
                            record.Remains = record.Quantity;
                            ingressList.Add(record);
                            // sumVolumeForType accumulates acquired units per type across all
                            // three sources. It is used only by the excess inventory pass.
                            if (!sumVolumeForType.ContainsKey(record.TypeId)) sumVolumeForType.Add(record.TypeId, 0);
                            sumVolumeForType[record.TypeId] += record.Quantity;

                            nextMarketTransaction = GetNextBuyTrans(marketTransReader, lookupMembers);
                            break;
                        }
                    case TrackerContextTypes.Contract:
                        {
                            var contractId = contractReader.GetInt32(0);
                            var ownerId = contractReader.GetInt32(9);
                            // A contract with a null price counts as price 0. Every item is then
                            // given an estimated unit price of 0, so the contract's items are
                            // recorded at no cost.
                            var contractPrice = contractReader.GetNullableDouble(12) ?? 0;
                            var itemTotal = 0D;

                            var items = GetContractItems(contractId);
                            foreach (var asset in items)
                            {
                                marketTypes.TryGetValue(asset.TypeId, out var info);
                                // An item whose type has no market price gets a NaN unit price and
                                // adds nothing to itemTotal.
                                var avgPrice = contractPrice == 0 ? 0 : info?.AveragePrice;
                                asset.EstimatedUnitPrice = avgPrice ?? double.NaN;
                                itemTotal += asset.Quantity * avgPrice ?? 0;
                            }

                            var estimatedRemain = contractPrice - itemTotal;

                            // The margin scales market-based estimates so the items together add
                            // up to the contract price. For example, a price of 1000 and an item
                            // total of 800 leave 200, giving a margin of 1 + 200/800 = 1.25, so
                            // each unit price is multiplied by 1.25.
                            var underpricedMargin = contractPrice == 0 ? 0 : 1 + estimatedRemain / itemTotal;

                            //scale our item prices to the contract price
                            foreach (var asset in items)
                            {
                                asset.EstimatedUnitPrice *= underpricedMargin;
                                // One IngressModel is created per contract item, each with its own
                                // AcquisitionId, and all of them share the contract id as
                                // ContextId.
                                record = new IngressModel
                                {
                                    AcquisitionId = ingressList.Count,
                                    ContextId = contractId,
                                    ContextType = nextState,
                                    OwnerId = ownerId,
                                    OwnerName = ownerNames[ownerId],
                                    Date = nextDate,
                                    TypeId = asset.TypeId,
                                    TypeName = asset.TypeName,
                                    Quantity = asset.Quantity,
                                    UnitCost = (double)asset.EstimatedUnitPrice!,
                                    Status = TrackerStatus.Ready,
                                    Remains = 0
                                };
                                record.Remains = record.Quantity;
                                ingressList.Add(record);
                                if (!sumVolumeForType.ContainsKey(record.TypeId)) sumVolumeForType.Add(record.TypeId, 0);
                                sumVolumeForType[record.TypeId] += record.Quantity;
                            }
                            nextContract = GetNextBuyContract(contractReader, lookupMembers);
                            break;
                        }
                    case TrackerContextTypes.IndustryJob:
                        {
                            // Column 17 holds the job cost. It is spread over the produced
                            // quantity as UnitTax rather than UnitCost.
                            var jobCost = industryJobsReader.GetDouble(17);

                            var indCost = (IndustryActivityType)(byte)industryJobsReader.GetInt32(3);
                            var blueprintId = industryJobsReader.GetInt32(4);

                            // The activity read from column 3 selects both the blueprint activity
                            // module and the tracker context type.
                            var bp = GetIndustryModel(blueprintId);
                            var module = indCost switch
                            {
                                IndustryActivityType.Manufacturing => bp.Manufacture,
                                IndustryActivityType.ResearchTimeEfficiency => bp.ResearchTE,
                                IndustryActivityType.ResearchMaterialEfficiency => bp.ResearchME,
                                IndustryActivityType.Copying => bp.Copy,
                                IndustryActivityType.Invention => bp.Invention,
                                IndustryActivityType.Reactions => bp.Reaction
                            };

                            var contextType = indCost switch
                            {
                                IndustryActivityType.Manufacturing => TrackerContextTypes.ManufacturingJob,
                                IndustryActivityType.Copying => TrackerContextTypes.CopyJob,
                                IndustryActivityType.ResearchMaterialEfficiency => TrackerContextTypes.ResearchMEJob,
                                IndustryActivityType.ResearchTimeEfficiency => TrackerContextTypes.ResearchTEJob,
                                IndustryActivityType.Invention => TrackerContextTypes.InventionJob,
                                IndustryActivityType.Reactions => TrackerContextTypes.ReactionJob
                            };

                            // A null run count is treated as 0 runs.
                            var runs = industryJobsReader.GetNullableInt(22) ?? 0;


                            // Manufacturing and reactions yield runs times the first product's
                            // per-run quantity. For example, 10 runs of a 5-unit product give 50
                            // units, and a jobCost of 1000 then gives a UnitTax of 20. Copying and
                            // invention use column 18 instead, and research jobs count as a single
                            // unit.
                            var quantity = indCost switch
                            {
                                IndustryActivityType.Manufacturing => runs * module.Products[0].Quantity,
                                IndustryActivityType.Copying => runs * industryJobsReader.GetNullableInt(18) ?? 0,
                                IndustryActivityType.Invention => runs * industryJobsReader.GetNullableInt(18) ?? 0,
                                IndustryActivityType.Reactions => runs * module.Products[0].Quantity,
                                IndustryActivityType.ResearchTimeEfficiency => 1,
                                IndustryActivityType.ResearchMaterialEfficiency => 1
                            };
                            var typeId = industryJobsReader.GetInt32(21);
                            var ownerId = industryJobsReader.GetInt32(14);
                            marketTypes.TryGetValue(typeId, out var info);
                            record = new IngressModel
                            {
                                AcquisitionId = ingressList.Count,
                                ContextId = industryJobsReader.GetInt32(1),
                                ContextType = contextType,
                                OwnerId = ownerId,
                                OwnerName = ownerNames[ownerId],
                                Date = nextDate,
                                TypeId = typeId,
                                TypeName = info?.TypeName ?? GetItemType(typeId).Name,
                                Quantity = quantity,
                                UnitTax = jobCost / quantity,
                                Status = TrackerStatus.FirstPass,
                                Remains = 0
                            };
                            record.Remains = record.Quantity;
                            ingressList.Add(record);
                            if (!sumVolumeForType.ContainsKey(record.TypeId)) sumVolumeForType.Add(record.TypeId, 0);
                            sumVolumeForType[record.TypeId] += record.Quantity;

                            nextIndustryJob = GetNextIndustryJobDelivered(industryJobsReader, lookupMembers);
                            break;
                        }
                }
            }
            // Optional pass that adds one ExcessInventory entry per type for which the assets held
            // by grouped members exceed the units acquired above.
            if (includeExcessInventory)
            {
                var command = conn.CreateCommand();
                // The join condition AccountingGroupId > 0 keeps only assets whose owner belongs
                // to a non-zero group, matching the members collected at the start. The single
                // command is reused, with only the @typeId value changing per type.
                command.CommandText = "SELECT Sum(A.Quantity) FROM Assets A left join AccountingGroupMembers G on G.MemberId = A.OwnerId where A.TypeId = @typeId AND G.AccountingGroupId > 0";
                var parameter = command.Parameters.Add("@typeId", SqlDbType.Int);
                foreach (var sum in sumVolumeForType)
                {
                    parameter.Value = sum.Key;
                    var value = command.ExecuteScalar();
                    var volumeInAssets = value != DBNull.Value ? (int)value : 0L;
                    // For example, 120 units in assets against 100 acquired gives a diff of 20,
                    // which is recorded with no owner, date or cost. A diff of zero or less adds
                    // nothing.
                    var diff = volumeInAssets - sum.Value;
                    if (diff > 0)
                    {
                        marketTypes.TryGetValue(sum.Key, out var info);
                        var record = new IngressModel
                        {
                            AcquisitionId = ingressList.Count,
                            TypeId = sum.Key,
                            TypeName = info?.TypeName ?? GetItemType(sum.Key).Name,
                            Quantity = diff,
                            Status = TrackerStatus.ExcessInventory,
                        };
                        ingressList.Add(record);
                    }
                }
            }
            return ingressList;
        }
        finally
        {
            conn.Close();
        }
    }
}
