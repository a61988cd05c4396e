/*
 * Reads and writes the MarketTransactions and WalletJournal tables of a SQL Server Compact
 * database through the DatabaseLogic partial class. Each method opens its own connection from
 * _connectionString and disposes it before returning. Readers map columns by ordinal, so the table
 * column order is a contract shared by the read methods and the update methods that fill records
 * by the same ordinals. The update methods collapse an incoming batch by id into a dictionary and
 * seek each id on a table opened directly through an index. They fill in missing ownership on rows
 * already stored, remove those ids, and insert what remains. The aggregate queries map an empty
 * result (DBNull) to 0, or to DateTime.MaxValue for the newest-date lookup.
 */
using EsiSharp;
using GalraTec.Core.Models;
using System.Data;
using System.Data.SqlServerCe;

namespace GalraTec.Core.Data
{
    internal partial class DatabaseLogic
    {
        /// <summary>
        /// Returns a corporation's market transactions, newest TransactionId first, strictly after
        /// from when it is given. The left joins keep a transaction whose type, location or client
        /// has no matching row, and give it null names.
        /// </summary>
        internal List<MarketTransactionModel> GetCorpMarketTransactions(int corporationId, DateTime? from)
        {
            using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                // The date filter is appended only when from has a value, and @from is added under
                // the same test below, so the SQL text and the parameter list always agree.
                command.CommandText = "select M.*, T.TypeName, L.Name as Location, C.Name Client, L.SystemId from MarketTransactions M " +
                    "left join Types T on T.TypeId = M.TypeId " +
                    "left join Locations L on L.LocationId = M.LocationId " +
                    "left join Characters C on C.CharacterId = M.ClientId " +
                    "where M.CorporationId=@corpId"
                    + (from.HasValue ? " and M.Date > @from" : string.Empty)
                    + " order by M.TransactionId DESC";
                command.Parameters.AddWithValue("@corpId", corporationId);
                if (from.HasValue)
                {
                    command.Parameters.AddWithValue("@from", from);
                }
                List<MarketTransactionModel> models = new List<MarketTransactionModel>();
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Ordinals 0 to 12 assume M.* expands to the MarketTransactions columns in
                        // the order the update methods write them: 1 is Owner, 11 is Division and
                        // 12 is CorporationId. The joined TypeName, Location, Client and SystemId
                        // follow at 13 to 16, so adding or reordering a table column shifts every
                        // later field.
                        MarketTransactionModel model = new MarketTransactionModel
                        {
                            TransactionId = reader.GetInt64(0),
                            Owner = reader.GetNullableInt(1),
                            Date = reader.GetDateTime(2),
                            LocationId = reader.GetInt64(3),
                            TypeId = reader.GetInt32(4),
                            Quantity = reader.GetInt32(5),
                            UnitPrice = reader.GetDouble(6),
                            ClientId = reader.GetInt32(7),
                            IsBuy = reader.GetBoolean(8),
                            IsPersonal = reader.GetBoolean(9),
                            JournalRefId = reader.GetInt64(10),
                            Division = reader.GetNullableByte(11),
                            CorporationId = reader.GetNullableInt(12),
                            TypeName = reader.GetNullableString(13),
                            Location = reader.GetNullableString(14),
                            Client = reader.GetNullableString(15),
                            SystemId = reader.GetNullableInt(16),
                        };
                        models.Add(model);
                    }
                }
                return models;
            }
        }

        /// <summary>
        /// Merges a character's transactions into MarketTransactions. A stored row whose Owner
        /// (column 1) is null is claimed for characterId, while a row that already has an owner
        /// keeps it. Ids with no stored row are inserted with Owner set and Division and
        /// CorporationId left unset.
        /// </summary>
        internal void UpdateCharacterMarketTransactions(List<MarketTransaction> transactions, int characterId)
        {
            // Keyed by TransactionId. Ids found in the table are removed in the first pass, so
            // only ids that need inserting are left for the second pass.
            Dictionary<long, MarketTransaction> corpTransIds = new Dictionary<long, MarketTransaction>();

            foreach (MarketTransaction t in transactions)
            {
                // TryAdd keeps the first entry for an id. A later duplicate is dropped and logged
                // with both the kept and the dropped entry.
                if (!corpTransIds.TryAdd(t.TransactionId, t))
                {
                    CoreState.Get.Logger.Warning("Market Transaction already added.", new { CharId = characterId, OldId = t.TransactionId, Old = corpTransIds[t.TransactionId], New = t }, nameof(UpdateCharacterMarketTransactions));
                }
            }

            using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
            {
                connection.Open();
                SqlCeCommand cmd = connection.CreateCommand();
                // TableDirect with IndexName opens the table itself in primary-key order, so Seek
                // can find a row by TransactionId without building a query for each id.
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "MarketTransactions";
                cmd.IndexName = "PK_MarketTransactions_TransactionId";
                using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    // Loops over a copied list of the values, so entries can be removed from the
                    // dictionary inside the loop.
                    foreach (MarketTransaction transaction in corpTransIds.Values.ToList())
                    {
                        // Seek only positions the cursor on the first row with an equal key. Read
                        // loads that row so IsDBNull, SetInt32 and Update act on it, and both
                        // calls must succeed before the row counts as stored.
                        if (resultSet.Seek(DbSeekOptions.FirstEqual, transaction.TransactionId) && resultSet.Read())
                        {
                            // Only an unowned row is updated. The id is removed in either case, so
                            // a row owned by another character is neither changed nor inserted a
                            // second time.
                            if (resultSet.IsDBNull(1))
                            {
                                resultSet.SetInt32(1, characterId);
                                resultSet.Update();
                            }
                            corpTransIds.Remove(transaction.TransactionId);
                        }
                    }
                    // What is left here are transactions with no stored row.
                    foreach (MarketTransaction transaction in corpTransIds.Values)
                    {
                        SqlCeUpdatableRecord rec = resultSet.CreateRecord();
                        rec.SetInt64(0, transaction.TransactionId);
                        rec.SetInt32(1, characterId);
                        rec.SetDateTime(2, transaction.Date);
                        rec.SetInt64(3, transaction.LocationId);
                        rec.SetInt32(4, transaction.TypeId);
                        rec.SetInt32(5, transaction.Quantity);
                        rec.SetDouble(6, transaction.UnitPrice);
                        rec.SetInt32(7, transaction.ClientId);
                        rec.SetBoolean(8, transaction.IsBuy);
                        // IsPersonal must have a value on every new transaction, because reading
                        // .Value of a null nullable throws InvalidOperationException.
                        rec.SetBoolean(9, transaction.IsPersonal!.Value);
                        rec.SetInt64(10, transaction.JournalRefId);
                        resultSet.Insert(rec);
                    }
                }
            }
        }

        /// <summary>
        /// Merges one corporation wallet division's transactions. Duplicate ids are dropped
        /// silently and the first one wins. A stored row with a null CorporationId gets this
        /// division and corporation, and a row already tagged is left alone. For example, a row
        /// first saved by UpdateCharacterMarketTransactions has Owner set and CorporationId null,
        /// and this call adds columns 11 and 12 so the row carries both.
        /// </summary>
        internal void UpdateCorpMarketTransactions(List<MarketTransaction> transactions, int corporationId, byte division)
        {
            Dictionary<long, MarketTransaction> newTrans = new Dictionary<long, MarketTransaction>();
            foreach (MarketTransaction transaction in transactions)
            {
                newTrans.TryAdd(transaction.TransactionId, transaction);
            }

            using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
            {
                connection.Open();
                SqlCeCommand cmd = connection.CreateCommand();
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "MarketTransactions";
                cmd.IndexName = "PK_MarketTransactions_TransactionId";
                using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    foreach (MarketTransaction transaction in newTrans.Values.ToList())
                    {
                        if (resultSet.Seek(DbSeekOptions.FirstEqual, transaction.TransactionId) && resultSet.Read())
                        {
                            // Only CorporationId (12) is tested. Division (11) is written together
                            // with it and is not checked on its own.
                            if (resultSet.IsDBNull(12))
                            {
                                resultSet.SetByte(11, division);
                                resultSet.SetInt32(12, corporationId);
                                resultSet.Update();
                            }
                            newTrans.Remove(transaction.TransactionId);
                        }
                    }
                    foreach (MarketTransaction transaction in newTrans.Values)
                    {
                        SqlCeUpdatableRecord rec = resultSet.CreateRecord();
                        // Column 1 (Owner) is not set on corporation inserts.
                        // UpdateCharacterMarketTransactions later assigns an owner only if this
                        // column reads as null.
                        rec.SetInt64(0, transaction.TransactionId);
                        rec.SetDateTime(2, transaction.Date);
                        rec.SetInt64(3, transaction.LocationId);
                        rec.SetInt32(4, transaction.TypeId);
                        rec.SetInt32(5, transaction.Quantity);
                        rec.SetDouble(6, transaction.UnitPrice);
                        rec.SetInt32(7, transaction.ClientId);
                        rec.SetBoolean(8, transaction.IsBuy);
                        // New rows from the corporation feed are always stored with IsPersonal
                        // false.
                        rec.SetBoolean(9, false);
                        rec.SetInt64(10, transaction.JournalRefId);
                        rec.SetByte(11, division);
                        rec.SetInt32(12, corporationId);
                        resultSet.Insert(rec);
                    }
                }
            }
        }

        /// <summary>
        /// Total quantity of a type bought or sold strictly after fromDate, across all owners.
        /// Quantity is cast to BIGINT before summing so the total can exceed the int range. For
        /// example, 2,000,000,000 plus 500,000,000 gives 2,500,000,000. SUM over no rows yields
        /// NULL, which arrives as DBNull and is returned as 0.
        /// </summary>
        internal long GetTradeVolume(int typeId, bool buy, DateTime fromDate)
        {
            using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select SUM(CAST(Quantity AS BIGINT)) from MarketTransactions M where M.TypeId = @typeId and M.IsBuy = @isBuy and M.Date > @date";
                command.Parameters.AddWithValue("@typeId", typeId);
                command.Parameters.AddWithValue("@isBuy", buy);
                command.Parameters.AddWithValue("@date", fromDate);
                object? result = command.ExecuteScalar();
                if (result is DBNull)
                {
                    return (long)0;
                }
                return (long)result!;
            }
        }

        /// <summary>
        /// Same total as GetTradeVolume, limited to rows whose Owner column equals ownerId.
        /// </summary>
        internal long GetOwnerTradeVolume(int typeId, int ownerId, bool buy, DateTime fromDate)
        {
            using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select SUM(CAST(Quantity AS BIGINT)) from MarketTransactions M where M.Owner=@owner and M.TypeId = @typeId and M.IsBuy = @isBuy and M.Date > @date";
                command.Parameters.AddWithValue("@owner", ownerId);
                command.Parameters.AddWithValue("@typeId", typeId);
                command.Parameters.AddWithValue("@isBuy", buy);
                command.Parameters.AddWithValue("@date", fromDate);
                object? result = command.ExecuteScalar();
                if (result is DBNull)
                {
                    return (long)0;
                }
                return (long)result!;
            }
        }

        /// <summary>
        /// Same total limited to rows tagged with the corporation, summed over every location.
        /// </summary>
        internal long GetCorpOrderTradeVolume(int typeId, int corpId, bool buy, DateTime fromDate)
        {
            using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select SUM(CAST(Quantity AS BIGINT)) from MarketTransactions M where M.CorporationId=@owner and M.TypeId = @typeId and M.IsBuy = @isBuy and M.Date > @date";
                command.Parameters.AddWithValue("@owner", corpId);
                command.Parameters.AddWithValue("@typeId", typeId);
                command.Parameters.AddWithValue("@isBuy", buy);
                command.Parameters.AddWithValue("@date", fromDate);
                object? result = command.ExecuteScalar();
                if (result is DBNull)
                {
                    return (long)0;
                }
                return (long)result!;
            }
        }

        /// <summary>
        /// Same total limited to the corporation and to a single LocationId.
        /// </summary>
        internal long GetCorpTradeVolume(int typeId, int corpId, long locationId, bool buy, DateTime fromDate)
        {
            using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select SUM(CAST(Quantity AS BIGINT)) from MarketTransactions M where M.CorporationId=@owner and M.LocationId=@location and M.TypeId = @typeId and M.IsBuy = @isBuy and M.Date > @date";
                command.Parameters.AddWithValue("@owner", corpId);
                command.Parameters.AddWithValue("@location", locationId);
                command.Parameters.AddWithValue("@typeId", typeId);
                command.Parameters.AddWithValue("@isBuy", buy);
                command.Parameters.AddWithValue("@date", fromDate);
                object? result = command.ExecuteScalar();
                if (result is DBNull)
                {
                    return (long)0;
                }
                return (long)result!;
            }
        }

        /// <summary>
        /// Quantity-weighted mean unit price of a type after fromDate, across all owners. For
        /// example, 10 units at 5.00 and 30 at 9.00 give (50 + 270) / 40 = 8.00. UnitPrice is cast
        /// to NUMERIC(38,2), so each price takes part with two decimal places. No matching rows
        /// gives NULL, which is returned as 0.
        /// </summary>
        internal double GetAvgUnitPrice(int typeId, bool buy, DateTime fromDate)
        {
            using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select sum(M.Quantity* CAST(M.UnitPrice AS NUMERIC(38,2))) / sum(CAST(M.Quantity AS BIGINT)) As AvgPrice " +
                    " from MarketTransactions M where M.TypeId = @typeId and M.IsBuy = @isBuy and M.Date > @date";
                command.Parameters.AddWithValue("@typeId", typeId);
                command.Parameters.AddWithValue("@isBuy", buy);
                command.Parameters.AddWithValue("@date", fromDate);
                object? result = command.ExecuteScalar();
                if (result is DBNull)
                {
                    return 0;
                }
                // The division produces a numeric value that the provider returns as a boxed
                // decimal. It has to be unboxed as decimal before the conversion to double,
                // because unboxing straight to double would throw.
                return (double)(decimal)result!;
            }
        }

        /// <summary>
        /// Latest trade date for a type and side across all owners, with no lower bound on the
        /// date. DateTime.MaxValue is returned when no trade matches.
        /// </summary>
        internal DateTime GetNewestTradeDate(int typeId, bool buy)
        {
            using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select Max(M.Date) from MarketTransactions M where M.TypeId = @typeId and M.IsBuy = @isBuy";
                command.Parameters.AddWithValue("@typeId", typeId);
                command.Parameters.AddWithValue("@isBuy", buy);
                object? result = command.ExecuteScalar();
                if (result is DBNull)
                {
                    return DateTime.MaxValue;
                }
                return (DateTime)result!;
            }
        }

        /// <summary>
        /// Same weighted average as GetAvgUnitPrice, restricted to rows tagged with corporationId.
        /// It returns 0 when nothing matches.
        /// </summary>
        internal double GetCorpOrderAvgUnitPrice(int corporationId, int typeId, bool buy, DateTime fromDate)
        {
            using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select sum(M.Quantity * CAST(M.UnitPrice AS NUMERIC(38,2))) / sum(CAST(M.Quantity AS BIGINT)) As AvgPrice " +
                    " from MarketTransactions M where M.CorporationId=@corpId and M.TypeId = @typeId and M.IsBuy = @isBuy and M.Date > @date";
                command.Parameters.AddWithValue("@corpId", corporationId);
                command.Parameters.AddWithValue("@typeId", typeId);
                command.Parameters.AddWithValue("@isBuy", buy);
                command.Parameters.AddWithValue("@date", fromDate);
                object? result = command.ExecuteScalar();
                if (result is DBNull)
                {
                    return 0;
                }
                return (double)(decimal)result!;
            }
        }

        /// <summary>
        /// Returns the weighted value sum and the quantity sum separately instead of their ratio.
        /// The same NUMERIC(38,2) price cast and BIGINT quantity cast apply as in the average
        /// queries.
        /// </summary>
        internal (double TotalValue, long Quantity) GetCorpTransactionsItemValueQuantity(int corporationId, int typeId, bool buy, DateTime fromDate)
        {
            using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select sum(M.Quantity * CAST(M.UnitPrice AS NUMERIC(38,2))), sum(CAST(M.Quantity AS BIGINT)) " +
                    "from MarketTransactions M " +
                    "where M.CorporationId=@corpId and M.TypeId = @typeId and M.IsBuy = @isBuy and M.Date > @date";
                command.Parameters.AddWithValue("@corpId", corporationId);
                command.Parameters.AddWithValue("@typeId", typeId);
                command.Parameters.AddWithValue("@isBuy", buy);
                command.Parameters.AddWithValue("@date", fromDate);
                double value = 0;
                long quantity = 0;
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    // An aggregate query with no matching rows still returns one row, holding
                    // NULLs. Testing column 0 leaves both results at 0 in that case.
                    if (reader.Read() && !reader.IsDBNull(0))
                    {
                        value = decimal.ToDouble(reader.GetDecimal(0));
                        quantity = reader.GetInt64(1);
                    }
                }
                return (value, quantity);
            }
        }

        internal List<JournalEntryModel> GetWalletJournal(int ownerId, DateTime? from)
        {
            using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                command.CommandText = "select J.*" +
                "  from WalletJournal J where J.Owner=@ownerId"
                    + (from.HasValue ? " and J.Date > @from" : string.Empty)
                    + " order by J.JournalId DESC";
                command.Parameters.AddWithValue("@ownerId", ownerId);
                if (from.HasValue)
                {
                    command.Parameters.AddWithValue("@from", from);
                }
                List<JournalEntryModel> models = new List<JournalEntryModel>();
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Ordinals follow the insert order in UpdateWalletJournal. Owner is taken
                        // from the argument, which equals column 1 because of the WHERE filter. A
                        // null ContextType byte becomes a null enum instead of being cast.
                        JournalEntryModel model = new JournalEntryModel
                        {
                            JournalId = reader.GetInt64(0),
                            Owner = ownerId,
                            Date = reader.GetDateTime(2),
                            TransactionType = (TransactionType)reader.GetByte(3),
                            Description = reader.GetString(4),
                            Amount = reader.GetNullableDouble(5),
                            Balance = reader.GetNullableDouble(6),
                            Reason = reader.GetNullableString(7),
                            ContextId = reader.GetNullableLong(8),
                            ContextType = reader.GetNullableByte(9) is byte ct ? (JournalContextType)ct : null,
                            FirstPartyId = reader.GetNullableInt(10),
                            SecondPartyId = reader.GetNullableInt(11),
                            Tax = reader.GetNullableDouble(12),
                            TaxReceiverId = reader.GetNullableInt(13),
                            Division = reader.GetByte(14),
                        };
                        models.Add(model);
                    }
                }
                return models;
            }
        }

        /// <summary>
        /// Inserts journal entries not yet stored for this owner and division, and never changes
        /// rows that already exist. Duplicate JournalIds in the batch are dropped silently and the
        /// first one wins.
        /// </summary>
        internal void UpdateWalletJournal(List<JournalEntry> journal, int ownerId, byte division = 0)
        {
            Dictionary<long, JournalEntry> newEntries = new Dictionary<long, JournalEntry>();
            foreach (JournalEntry entry in journal)
            {
                newEntries.TryAdd(entry.JournalId, entry);
            }

            using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
            {
                // Holds the entry being inserted so the error log can name it. It stays null if
                // the failure happens while opening the connection or during the seek pass.
                JournalEntry? currentEntry = null;
                try
                {
                    connection.Open();
                    SqlCeCommand cmd = connection.CreateCommand();
                    cmd.CommandType = CommandType.TableDirect;
                    cmd.CommandText = "WalletJournal";
                    cmd.IndexName = "PK_WalletJournal_JournalId";
                    using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                    {
                        foreach (JournalEntry journalEntry in newEntries.Values.ToList())
                        {
                            // The key values given to Seek are ownerId, division and JournalId, so
                            // an entry counts as stored only when all three match. No Read is
                            // needed, because the found row is not modified.
                            if (resultSet.Seek(DbSeekOptions.FirstEqual, ownerId, division, journalEntry.JournalId))
                            {
                                newEntries.Remove(journalEntry.JournalId);
                            }
                        }
                        foreach (JournalEntry journalEntry in newEntries.Values)
                        {
                            currentEntry = journalEntry;
                            SqlCeUpdatableRecord rec = resultSet.CreateRecord();
                            rec.SetInt64(0, journalEntry.JournalId);
                            rec.SetInt32(1, ownerId);
                            rec.SetDateTime(2, journalEntry.Date);
                            rec.SetByte(3, (byte)journalEntry.TransactionType);
                            rec.SetString(4, journalEntry.Description);
                            rec.SetValue(5, journalEntry.Amount.OrDbNull());
                            rec.SetValue(6, journalEntry.Balance.OrDbNull());
                            rec.SetValue(7, journalEntry.Reason.OrDbNull());
                            rec.SetValue(8, journalEntry.ContextId.OrDbNull());
                            // ContextType is written only when it has a value, unlike the other
                            // nullable columns, which are given DBNull explicitly through
                            // OrDbNull.
                            if (journalEntry.ContextType.HasValue)
                            {
                                rec.SetValue(9, (byte)journalEntry.ContextType.Value);
                            }
                            rec.SetValue(10, journalEntry.FirstPartyId.OrDbNull());
                            rec.SetValue(11, journalEntry.SecondPartyId.OrDbNull());
                            rec.SetValue(12, journalEntry.Tax.OrDbNull());
                            rec.SetValue(13, journalEntry.TaxReceiverId.OrDbNull());
                            rec.SetByte(14, division);
                            resultSet.Insert(rec);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Logs the owner, the division and the failing entry, then rethrows with
                    // throw; so the caller still gets the original exception and its stack trace.
                    CoreState.Get.Logger.Error(ex, new { OwnerId = ownerId, Division = division, JournalEntry = currentEntry }, nameof(UpdateWalletJournal));
                    throw;
                }
            }
        }

        /// <summary>
        /// Sums Amount and Tax for each TransactionType and Division of an owner between from
        /// (inclusive) and to (exclusive). The positive and negative amounts are totalled in two
        /// separate queries. For example, a type with +100 and -40 in one division yields two
        /// models, 100 and -40, rather than one of 60. Rows whose Amount is zero or null appear in
        /// neither result.
        /// </summary>
        internal List<JournalPivotModel> GetTopJournalPivots(int subjectId, DateTime from, DateTime to)
        {
            using (SqlCeConnection connection = new SqlCeConnection(_connectionString))
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                // Split incomes and expenses to avoid sign missmatch
                command.CommandText = "select J.TransactionType, J.Division, SUM(CAST(J.Amount AS numeric(38,2))), SUM(CAST(J.Tax as numeric(38,2))) " +
                    "from WalletJournal J " +
                    "where J.Owner=@owner and J.Amount>0 and Date>=@from and Date<@to and (FirstPartyId != SecondPartyId or (FirstPartyId = SecondPartyId and TransactionType!=37)) group by J.TransactionType, J.Division";
                command.Parameters.AddWithValue("@owner", subjectId);
                command.Parameters.AddWithValue("@from", from);
                command.Parameters.AddWithValue("@to", to);
                // Collects the results of both queries, positive groups first and then negative
                // ones, so callers see them as separate entries.
                List<JournalPivotModel> models = new List<JournalPivotModel>();
                // Value leg of transfers between the same character are not included
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        JournalPivotModel model = new JournalPivotModel
                        {
                            TransType = (TransactionType)reader.GetByte(0),
                            Division = reader.GetNullableByte(1),
                            Abount = reader.GetNullableDecimal(2) ?? 0,
                            Tax = reader.GetNullableDecimal(3) ?? 0,
                        };
                        models.Add(model);
                    }
                }

                // Reuses the same command and its three parameters. Only the text changes, to
                // select Amount<0 instead of Amount>0.
                command.CommandText = "select J.TransactionType, J.Division, SUM(CAST(J.Amount AS numeric(38,2))), SUM(CAST(J.Tax as numeric(38,2))) " +
                    "from WalletJournal J " +
                    "where J.Owner=@owner and J.Amount<0 and Date>=@from and date<@to and (FirstPartyId != SecondPartyId or (FirstPartyId = SecondPartyId and TransactionType!=37)) group by J.TransactionType, J.Division";
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        JournalPivotModel model = new JournalPivotModel
                        {
                            TransType = (TransactionType)reader.GetByte(0),
                            Division = reader.GetNullableByte(1),
                            Abount = reader.GetNullableDecimal(2) ?? 0,
                            Tax = reader.GetNullableDecimal(3) ?? 0,
                        };
                        models.Add(model);
                    }
                }
                return models;
            }
        }
    }
}
