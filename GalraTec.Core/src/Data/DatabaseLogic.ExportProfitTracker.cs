/*
 * Writes owner-filtered rows from the local SQL Server Compact database into a zip archive as JSON
 * Lines entries, and provides a cursor that walks market transactions, contracts and industry jobs
 * in date order. Each Export method opens its own connection and builds a query whose IN lists
 * come from the given characters' ids and the corporation set. It reads rows with SequentialAccess
 * and serializes each row as an anonymous object followed by the newline bytes. ExportChar and
 * ExportCorp route each owner's wallet journal through the shared ExportOwnerWalletJournal.
 * ProfitTracker keeps one connection and three index-ordered readers open; ReadNext always
 * advances whichever reader holds the earliest pending date.
 */
using System.Data;
using System.Data.SqlServerCe;
using System.IO.Compression;
using System.Text.Json;
using GalraTec.Core.Models;
using EsiSharp;

namespace GalraTec.Core.Data;
internal partial class DatabaseLogic
{
    /// <summary>
    /// Creates the industry-jobs.jsonl entry and writes one JSON object per job row owned by any
    /// listed character or corporation. Rows come out in whatever order the engine returns, because
    /// the query has no order by.
    /// </summary>
    private void ExportIndustryJobs(ZipArchive zip, List<UserCharacter> users, HashSet<int> corps)
    {
        // The entry stream is declared before the connection, so it is disposed last, after the
        // reader and connection declared later in this method.
        var entry = zip.CreateEntry("industry-jobs.jsonl", CompressionLevel.Optimal);

        using var stream = entry.Open();
        using var conn = new SqlCeConnection(_connectionString);

        conn.Open();

        var command = conn.CreateCommand();

        // Ids are joined with commas straight into the SQL text. For characters 90000001 and
        // 90000002 and corps {98000001}, the filter becomes OwnerId IN (90000001,90000002) OR
        // OwnerId IN (98000001).
        string charList = string.Join(",", users.Select(u => u.CharacterId));
        string corpList = string.Join(",", corps);

        // OwnerId is matched against both lists, so a job shows up once even if its owner id were
        // in both.
        command.CommandText = $"select J.* from IndustryJobs J where J.OwnerId IN ({charList}) OR J.OwnerId IN ({corpList})";

        // SequentialAccess lets the reader stream columns, and the initializer below reads
        // ordinals strictly in ascending order to match it.
        using var reader = command.ExecuteReader(CommandBehavior.SequentialAccess);

        while (reader.Read())
        {
            // Each property pairs a fixed column ordinal with a typed getter, so a change to the
            // IndustryJobs column layout shifts every later ordinal. Enum casts keep the stored
            // number, which System.Text.Json writes as a number by default.
            var j = new
            {
                JobId = reader.GetInt32(0),
                InstallerId = reader.GetInt32(1),
                FacilityId = reader.GetInt64(2),
                ActivityId = (IndustryActivity?)(byte)reader.GetInt32(3),
                BlueprintId = reader.GetInt32(4),
                BlueprintTypeId = reader.GetInt64(5),
                BlueprintLocationId = reader.GetInt64(6),
                StartDate = reader.GetDateTime(7),
                EndDate = reader.GetDateTime(8),
                CompletedDate = reader.GetInt32(9),
                Duration = reader.GetInt32(10),
                Status = (IndustryJobStatus)reader.GetByte(11),
                Cost = reader.GetInt64(12),
                LicensedRuns = reader.GetInt64(13),
                Runs = reader.GetInt32(14),
                OutputTypeId = reader.GetNullableInt(15),
                PauseDate = reader.GetNullableDate(16),
                Probability = reader.GetNullableDouble(17),
                ProductTypeId = reader.GetNullableInt(18),
                CompletedCharacterId = reader.GetNullableDate(19),
                SuccessfulRuns = reader.GetNullableFloat(20),
                StationId = reader.GetNullableInt(21),
                OwnerId = reader.GetNullableInt(22),
            };

            // Serializing straight into the entry stream avoids building a string per row; the
            // separator written next makes each object its own line.
            JsonSerializer.Serialize(stream, j);
            stream.Write(newline, 0, newline.Length);
        }
    }

    /// <summary>
    /// Writes contract-items.jsonl from ContractItems. Unlike the other exports, this query has no
    /// owner filter, so every row in the table is written regardless of users and corps.
    /// </summary>
    private void ExportContractItems(ZipArchive zip, List<UserCharacter> users, HashSet<int> corps)
    {
        var entry = zip.CreateEntry("contract-items.jsonl", CompressionLevel.Optimal);

        using var stream = entry.Open();
        using var conn = new SqlCeConnection(_connectionString);

        conn.Open();

        var command = conn.CreateCommand();

        string charList = string.Join(",", users.Select(u => u.CharacterId));
        string corpList = string.Join(",", corps);

        // No where clause and no order by, so rows arrive in engine order and include items of
        // contracts not exported by ExportContracts.
        command.CommandText = "select I.* from ContractItems I";

        using var reader = command.ExecuteReader(CommandBehavior.SequentialAccess);

        while (reader.Read())
        {
            var j = new
            {
                RecordId = reader.GetInt64(0),
                TypeId = reader.GetInt32(1),
                IsBlueprintCopy = reader.GetBoolean(2),
                Quantity = reader.GetInt32(3),
                IsIncluded = reader.GetBoolean(4),
                ContractId = reader.GetInt32(5),
                ItemId = reader.GetNullableInt(6)
            };

            JsonSerializer.Serialize(stream, j);
            stream.Write(newline, 0, newline.Length);
        }
    }

    /// <summary>
    /// Writes contracts.jsonl with every contract that any listed character issued, was assigned or
    /// accepted, or that a listed corporation issued, was assigned or accepted.
    /// </summary>
    private void ExportContracts(ZipArchive zip, List<UserCharacter> users, HashSet<int> corps)
    {
        var entry = zip.CreateEntry("contracts.jsonl", CompressionLevel.Optimal);

        using var stream = entry.Open();
        using var conn = new SqlCeConnection(_connectionString);

        conn.Open();

        var command = conn.CreateCommand();

        string charList = string.Join(",", users.Select(u => u.CharacterId));
        string corpList = string.Join(",", corps);

        // AssigneeId and AcceptorId are checked against both lists because either can hold a
        // character or a corporation id. Ordering by ContractId gives the output a stable
        // sequence.
        command.CommandText = 
            "select C.* from Contracts C where " +
            $"C.IssuerId in ({charList}) or C.AssigneeId in ({charList}) or C.AcceptorId in ({charList}) " +
            $"or C.IssuerCorporationId in ({corpList}) or C.AssigneeId in ({corpList}) or C.AcceptorId in ({corpList}) order by C.ContractId";

        using var reader = command.ExecuteReader(CommandBehavior.SequentialAccess);

        while (reader.Read())
        {
            // Ordinals 0 through 22 are read in order. Title through DateCompleted use the
            // nullable helpers, so database NULLs become JSON nulls, while LatestCheckTimestamp at
            // 22 is read as required.
            var j = new
            {
                ContractId = reader.GetInt32(0),
                AssigneeId = reader.GetInt32(1),
                IsNoCarry = reader.GetBoolean(2),
                IssuerId = reader.GetInt32(3),
                DateExpired = reader.GetDateTime(4),
                DateIssued = reader.GetDateTime(5),
                ContractType = (ContractType)reader.GetByte(6),
                Availability = (ContractAvailability)reader.GetByte(7),
                Status = (ContractStatus)reader.GetByte(8),
                IssuerCorporationId = reader.GetInt32(9),
                AcceptorId = reader.GetInt32(10),
                Title = reader.GetNullableString(11),
                Reward = reader.GetNullableDouble(12),
                Price = reader.GetNullableDouble(13),
                Collateral = reader.GetNullableDouble(14),
                Buyout = reader.GetNullableDouble(15),
                Volume = reader.GetNullableDouble(16),
                DaysToComplete = reader.GetNullableInt(17),
                EndLocationId = reader.GetNullableLong(18),
                StartLocationId = reader.GetNullableLong(19),
                DateAccepted = reader.GetNullableDate(20),
                DateCompleted = reader.GetNullableDate(21),
                LatestCheckTimestamp = reader.GetDateTime(22)
            };

            JsonSerializer.Serialize(stream, j);
            stream.Write(newline, 0, newline.Length);
        }
    }

    /// <summary>
    /// Writes market-orders-history.jsonl with orders issued by a listed character or belonging to
    /// a listed corporation, in OrderId order.
    /// </summary>
    private void ExportMarketOrdersHistory(ZipArchive zip, List<UserCharacter> users, HashSet<int> corps)
    {
        var entry = zip.CreateEntry("market-orders-history.jsonl", CompressionLevel.Optimal);

        using var stream = entry.Open();
        using var conn = new SqlCeConnection(_connectionString);

        conn.Open();

        var command = conn.CreateCommand();

        string charList = string.Join(",", users.Select(u => u.CharacterId));
        string corpList = string.Join(",", corps);

        // IssuedBy is matched against characters and CorporationId against corporations; a corp
        // order placed by a listed character satisfies both but is still one row.
        command.CommandText = $"select H.* from MarketOrdersHistory H where H.IssuedBy in ({charList}) or H.CorporationId in ({corpList}) order by H.OrderId";

        using var reader = command.ExecuteReader(CommandBehavior.SequentialAccess);

        while (reader.Read())
        {
            // Range is stored as a 16-bit value and State as a byte before being cast to their
            // enums; any mismatch with the column's stored type fails at the typed getter.
            var j = new
            {
                OrderId = reader.GetInt64(0),
                Duration = reader.GetInt64(1),
                IssuedBy = reader.GetInt32(2),
                LocationId = reader.GetInt32(3),
                RegionId = reader.GetInt32(4),
                IsBuyOrder = reader.GetBoolean(5),
                IssuedUtc = reader.GetDateTime(6),
                TypeId = reader.GetInt32(7),
                Range = (RangeEnum)reader.GetInt16(8),
                Price = reader.GetDouble(9),
                OriginalVolumeRemain = reader.GetInt32(10),
                CurrentVolumeRemain = reader.GetInt32(11),
                InitialVolume = reader.GetInt32(12),
                Escrow = reader.GetNullableDouble(13),
                IsCorpOrder = reader.GetNullableBool(14),
                MinVolume = reader.GetNullableInt(15),
                ContractId = reader.GetNullableInt(16),
                SolarSystemId = reader.GetNullableInt(17),
                State = (OrderState)reader.GetByte(18),
                ClosedDateUtc = reader.GetNullableDate(19),
                CorporationId = reader.GetInt32(20)
            };

            JsonSerializer.Serialize(stream, j);
            stream.Write(newline, 0, newline.Length);
        }
    }

    /// <summary>
    /// Writes market-transactions.jsonl with transactions whose Owner is a listed character or
    /// whose CorporationId is a listed corporation, in TransactionId order.
    /// </summary>
    private void ExportMarketTransactions(ZipArchive zip, List<UserCharacter> users, HashSet<int> corps)
    {
        var entry = zip.CreateEntry("market-transactions.jsonl", CompressionLevel.Optimal);

        using var stream = entry.Open();
        using var conn = new SqlCeConnection(_connectionString);

        conn.Open();

        var command = conn.CreateCommand();

        string charList = string.Join(",", users.Select(u => u.CharacterId));
        string corpList = string.Join(",", corps);

        command.CommandText = $"select T.* from MarketTransactions T where T.Owner in ({charList}) or T.CorporationId in ({corpList}) order by T.TransactionId";

        using var reader = command.ExecuteReader(CommandBehavior.SequentialAccess);

        while (reader.Read())
        {
            // ContractType is exported as the raw nullable byte, without an enum cast.
            var j = new
            {
                TransactionId = reader.GetInt64(0),
                CorporationId = reader.GetNullableInt(1),
                Timestamp = reader.GetDateTime(2),
                ClientId = reader.GetInt64(3),
                LocationId = reader.GetInt32(4),
                TypeId = reader.GetInt32(5),
                UnitPrice = reader.GetDouble(6),
                Quantity = reader.GetInt32(7),
                IsBuy = reader.GetBoolean(8),
                IsPersonal = reader.GetBoolean(9),
                ReferenceId = reader.GetInt64(10),
                ContractType = reader.GetNullableByte(11),
                Owner = reader.GetNullableInt(12)
            };

            JsonSerializer.Serialize(stream, j);
            stream.Write(newline, 0, newline.Length);
        }
    }

    /// <summary>
    /// Gives one corporation its own corp-wallet-{id}.jsonl entry, filled by the shared journal
    /// writer.
    /// </summary>
    private void ExportCorp(ZipArchive zip, int corpId)
    {
        var walletCorpEntry = zip.CreateEntry($"corp-wallet-{corpId}.jsonl", CompressionLevel.Optimal);
        // Disposing the entry stream when this method returns matters in create mode, where a
        // ZipArchive allows only one open entry at a time.
        using var walletCorpStream = walletCorpEntry.Open();
        ExportOwnerWalletJournal(walletCorpStream, corpId);
    }

    /// <summary>
    /// Same as ExportCorp, with a char-wallet-{id}.jsonl entry name; journal rows for characters
    /// and corporations share one table keyed by Owner.
    /// </summary>
    private void ExportChar(ZipArchive zip, int characterId)
    {
        var walletCharEntry = zip.CreateEntry($"char-wallet-{characterId}.jsonl", CompressionLevel.Optimal);
        using var walletCharStream = walletCharEntry.Open();
        ExportOwnerWalletJournal(walletCharStream, characterId);
    }

    /// <summary>
    /// Streams every WalletJournal row for one owner into the given stream as JSON Lines, in
    /// JournalId order. The caller owns the stream and disposes it.
    /// </summary>
    private void ExportOwnerWalletJournal(Stream stream, int ownerId)
    {
        using var conn = new SqlCeConnection(_connectionString);

        conn.Open();

        var command = conn.CreateCommand();
        // Unlike the export queries, the owner id is passed as a parameter rather than spliced
        // into the text.
        command.CommandText = "select J.*  from WalletJournal J where J.Owner=@ownerId order by J.JournalId";
        command.Parameters.AddWithValue("@ownerId", ownerId);

        using var reader = command.ExecuteReader(CommandBehavior.SequentialAccess);

        while (reader.Read())
        {
            // Ordinal 1 is skipped and Owner is filled from the argument, which the where clause
            // guarantees equals the stored value. The remaining reads stay ascending, as
            // SequentialAccess expects. ContextType maps a NULL byte to null and any other byte to
            // the enum.
            var e = new
            {
                JournalId = reader.GetInt64(0),
                Owner = ownerId,
                CreatedDate = reader.GetDateTime(2),
                ReferenceTypeId = (TransactionType)reader.GetByte(3),
                OwnerName1 = reader.GetString(4),
                Amount = reader.GetNullableDouble(5),
                Balance = reader.GetNullableDouble(6),
                ContextName = reader.GetNullableString(7),
                ContextId = reader.GetNullableLong(8),
                ContextType = reader.GetNullableByte(9) is byte v ? (JournalContextType)v : (JournalContextType?)null,
                SecondPartyId = reader.GetNullableInt(10),
                ThirdPartyId = reader.GetNullableInt(11),
                Reason = reader.GetNullableDouble(12),
                TaxReceiverId = reader.GetNullableInt(13),
                TaxAmount = reader.GetByte(14)
            };

            JsonSerializer.Serialize(stream, e);
            stream.Write(newline, 0, newline.Length);
        }
    }

    private partial class ProfitTracker : IDisposable
    {
        /// <summary>
        /// Taken from the shared core state when the tracker is constructed; the constructor needs
        /// it for accounting groups and the connection string.
        /// </summary>
        private readonly DatabaseLogic _db = CoreState.Get.DB;

        /// <summary>
        /// Each date is the timestamp of the row its reader is positioned on, or DateTime.MaxValue
        /// once that reader is exhausted. ReadNext compares them to choose the source.
        /// </summary>
        private DateTime _transDate = DateTime.MinValue;
        private DateTime _contractDate = DateTime.MinValue;
        private DateTime _indJobDate = DateTime.MinValue;

        /// <summary>
        /// Owners is used for membership checks while reading; OwnerNames maps the same ids to
        /// display names.
        /// </summary>
        public readonly HashSet<int> Owners = [];
        public readonly Dictionary<int, string> OwnerNames = [];

        /// <summary>
        /// One connection serves all three readers, which stay open for the tracker's lifetime.
        /// </summary>
        private readonly SqlCeConnection _conn;
        private readonly SqlCeCommand _transCmd;
        private readonly SqlCeCommand _contractsCmd;
        private readonly SqlCeCommand _indJobsCmd;

        private readonly SqlCeDataReader _transReader;
        private readonly SqlCeDataReader _contractsReader;
        private readonly SqlCeDataReader _indJobsReader;
        private bool _disposed;

        /// <summary>
        /// Collects owners from accounting groups, opens the connection, opens a reader over each
        /// table in index order, then primes each cursor with its first date. That priming lets the
        /// first ReadNext compare real values.
        /// </summary>
        public ProfitTracker()
        {
            foreach(var kvp in _db.GetAccountingGroups())
            {
                // Group key 0 is skipped, so its members are not tracked unless they also appear
                // in another group.
                if (kvp.Key == 0) continue;
                foreach(var member in kvp.Value.Members.Values)
                {
                    Owners.Add(member.MemberId);
                    // HashSet.Add ignores a repeated id, but Dictionary.Add throws
                    // ArgumentException when the same member id appears in two groups.
                    OwnerNames.Add(member.MemberId, member.Name);
                }
            }

            _conn = new SqlCeConnection(_db._connectionString);
            _conn.Open();

            _transCmd = _conn.CreateCommand();

            // TableDirect with IndexName reads the table's rows directly in that index's order
            // instead of running a query.
            _transCmd.CommandType = CommandType.TableDirect;
            _transCmd.CommandText = "MarketTransactions";
            _transCmd.IndexName = "PK_MarketTransactions_TransactionId";

            _contractsCmd = _conn.CreateCommand();

            _contractsCmd.CommandType = CommandType.TableDirect;
            _contractsCmd.CommandText = "Contracts";
            _contractsCmd.IndexName = "PK_ContractId";

            _indJobsCmd = _conn.CreateCommand();

            _indJobsCmd.CommandType = CommandType.TableDirect;
            _indJobsCmd.CommandText = "IndustryJobs";
            _indJobsCmd.IndexName = "IDX_IndustryJobs_JobId";

            _transReader = _transCmd.ExecuteReader();
            _contractsReader = _contractsCmd.ExecuteReader();
            _indJobsReader = _indJobsCmd.ExecuteReader();

            // Each call advances its reader to the first qualifying row and returns that row's
            // date, leaving the reader positioned there for the matching Build method.
            _transDate = GetNextTrans();
            _contractDate = GetNextContract();
            _indJobDate = GetNextJobStart();
        }

        /// <summary>
        /// Advances the merged cursor by one row and returns true, or sets Current to null and
        /// returns false once all three dates are DateTime.MaxValue.
        /// </summary>
        internal bool ReadNext()
        {
            // DateTime.MaxValue marks an exhausted reader, so the loop continues while any source
            // still has a row.
            if (_transDate < DateTime.MaxValue || 
                _contractDate < DateTime.MaxValue ||
                _indJobDate < DateTime.MaxValue)
            {
                // Transactions are the default choice, and the comparisons below are strict, so on
                // equal dates transactions win over contracts and contracts over jobs. For a
                // transaction at 10:00, a contract at 09:00 and a job at 09:00, the contract is
                // chosen because the job is not earlier.
                TrackerContextTypes nextTypeToUse = TrackerContextTypes.MarketTransaction;
                DateTime nextDateValue = _transDate;
                if (_contractDate < nextDateValue)
                {
                    nextTypeToUse = TrackerContextTypes.Contract;
                    nextDateValue = _contractDate;
                }
                if (_indJobDate < nextDateValue)
                {
                    nextTypeToUse = TrackerContextTypes.IndustryJob;
                    nextDateValue = _indJobDate;
                }

                // The head is built before the reader is advanced, because the Build method reads
                // the row the reader currently sits on. Calling them the other way round would
                // skip that row.
                switch(nextTypeToUse)
                {
                    case TrackerContextTypes.MarketTransaction:
                        Current = BuildTransHead();
                        _transDate = GetNextTrans();
                        break;
                    case TrackerContextTypes.Contract:
                        Current = BuildContractHead();
                        _contractDate = GetNextContract();
                        break;
                    case TrackerContextTypes.IndustryJob:
                        Current = BuildJobHead();
                        _indJobDate = GetNextJobStart();
                        break;
                }

                return true;
            } 
            else
            {
                // Clearing Current means GetCurrent returns null after the end is reached.
                Current = null;
                return false;
            }
        }

        private IngressHeadModel? BuildTransHead()
        {
            return null;
        }

        private IngressHeadModel? BuildContractHead()
        {
            return null;
        }

        private IngressHeadModel? BuildJobHead()
        {
            return null;
        }

        /// <summary>
        /// Method form of the Current property for callers that need a delegate or method group.
        /// </summary>
        internal IngressHeadModel? GetCurrent() => Current;

        internal IngressHeadModel? Current { get; private set; }

        /// <summary>
        /// Moves the job reader forward past rows whose owner is not tracked and returns the first
        /// match's date from ordinal 7. The owner id is read from ordinal 14.
        /// </summary>
        private DateTime GetNextJobStart()
        {
            var reader = _indJobsReader;

            while (reader.Read())
            {
                int ownerId = reader.GetInt32(14);
                if (Owners.Contains(ownerId))
                {
                    return reader.GetDateTime(7);
                }
            }
            // Reached when the reader runs out of rows; ReadNext then stops choosing jobs.
            return DateTime.MaxValue;
        }
    }
}
