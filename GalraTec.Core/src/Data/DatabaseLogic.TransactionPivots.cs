/*
 * Aggregates wallet journal and market transaction rows from a SQL Server Compact database into
 * pivot rows, and writes a zip export of the stored data. Each query method opens its own
 * connection, binds an owner, a half-open date range and its filters, runs one or two grouped
 * SELECT statements, maps every result row into a model and closes the connection in a finally
 * block. The journal pivots run the same query twice, first for positive and then for negative
 * amounts, and append both result sets to one list. The market pivots filter on either the
 * corporation column or the owner column. The export runs on a thread-pool thread and fills a zip
 * archive over the caller's stream.
 */
using EsiSharp;

using GalraTec.Core.Models;

using System.Data.SqlServerCe;

using System.IO;
using System.IO.Compression;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    /// <summary>
    /// Groups one owner's journal entries of a single transaction type and wallet division by the
    /// pair of first and second party, giving each pair's summed amount and entry count. Dates are
    /// taken as from inclusive and to exclusive. Rows whose two parties are equal are dropped only
    /// when their type is 37. Names come from left joins, so a party with no ResolvedNames row
    /// still appears with a null name.
    /// </summary>
    internal List<JournalTransactionModel> GetJournalTransactions(int subjectId, DateTime from, DateTime to, TransactionType transType, byte division)
    {
        // The connection is opened inside the try, so the finally block closes it whether a query
        // succeeds or throws.
        SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            // This first pass keeps only entries with Amount greater than zero; the second pass
            // keeps those below zero. An entry with an amount of exactly zero matches neither
            // query and is never counted.
            command.CommandText = "select J.TransactionType, J.FirstPartyId, RN1.Name, J.SecondPartyId, RN2.Name, SUM(CAST(J.Amount AS numeric(38,2))), Count(J.JournalId) from WalletJournal J left join ResolvedNames RN1 on RN1.Id = J.FirstPartyId left join ResolvedNames RN2 on RN2.Id = J.SecondPartyId where J.Owner=@owner and J.Division=@division and J.Amount>0 and J.TransactionType=@transType and Date>=@from and Date<@to and (FirstPartyId != SecondPartyId or (FirstPartyId = SecondPartyId and TransactionType!=37)) group by J.TransactionType, J.FirstPartyId, RN1.Name, J.SecondPartyId, RN2.Name";
            command.Parameters.AddWithValue("@owner", subjectId);
            command.Parameters.AddWithValue("@division", division);
            command.Parameters.AddWithValue("@from", from);
            command.Parameters.AddWithValue("@to", to);
            // The enum is bound as a byte, the same width the reader uses when it reads column 0
            // back with GetByte.
            command.Parameters.AddWithValue("@transType", (byte)transType);

            List<JournalTransactionModel> models = [];
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // A null party id becomes 0 and a null sum becomes zero. Trans is the COUNT of
                    // journal ids in the group.
                    JournalTransactionModel model = new()
                    {
                        TransType = (TransactionType)reader.GetByte(0),
                        FirstPartyId = reader.GetNullableInt(1) ?? 0,
                        FirstPartyName = reader.GetNullableString(2),
                        SecondPartyId = reader.GetNullableInt(3) ?? 0,
                        SecondPartyName = reader.GetNullableString(4),
                        Amount = reader.GetNullableDecimal(5) ?? decimal.Zero,
                        Trans = reader.GetInt32(6)
                    };
                    models.Add(model);
                }
            }

            // Only the text changes; the same command reuses the five parameters bound above. The
            // first reader has already been disposed by its using block, so the command can
            // execute again. For example, a pair with entries of +100 and -30 gives two models,
            // 100 with Trans 1 and -30 with Trans 1, not one net row of 70.
            command.CommandText = "select J.TransactionType, J.FirstPartyId, RN1.Name, J.SecondPartyId, RN2.Name, SUM(CAST(J.Amount AS numeric(38,2))), Count(J.JournalId) from WalletJournal J left join ResolvedNames RN1 on RN1.Id = J.FirstPartyId left join ResolvedNames RN2 on RN2.Id = J.SecondPartyId where J.Owner=@owner and J.Division=@division and J.Amount<0 and J.TransactionType=@transType and Date>=@from and Date<@to and (FirstPartyId != SecondPartyId or (FirstPartyId = SecondPartyId and TransactionType!=37)) group by J.TransactionType, J.FirstPartyId, RN1.Name, J.SecondPartyId, RN2.Name";
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    JournalTransactionModel model = new()
                    {
                        TransType = (TransactionType)reader.GetByte(0),
                        FirstPartyId = reader.GetNullableInt(1) ?? 0,
                        FirstPartyName = reader.GetNullableString(2),
                        SecondPartyId = reader.GetNullableInt(3) ?? 0,
                        SecondPartyName = reader.GetNullableString(4),
                        Amount = reader.GetNullableDecimal(5) ?? decimal.Zero,
                        Trans = reader.GetInt32(6)
                    };
                    models.Add(model);
                }
            }
            // Positive groups come first in the list, then negative groups, in the order each
            // query returned them.
            return models;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Pivots one owner's journal entries of a single type by first party alone, across every
    /// wallet division, because this query has no division filter. As in the journal method above,
    /// positive and negative sums come back as separate models, each carrying its own entry count.
    /// </summary>
    internal List<TraderBrokerFeeModel> GetTransTypePivotFirstParty(int subjectId, DateTime from, DateTime to, TransactionType transType)
    {
        SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            // The name joins on FirstPartyId, so PartyName names the party that the row is grouped
            // by.
            command.CommandText = "select J.TransactionType, J.FirstPartyId, SUM(CAST(J.Amount AS numeric(38,2))), RN.Name, Count(J.JournalId) from WalletJournal J left join ResolvedNames RN on RN.Id = J.FirstPartyId where J.Owner=@owner and J.Amount>0 and J.TransactionType=@transType and Date>=@from and Date<@to and (FirstPartyId != SecondPartyId or (FirstPartyId = SecondPartyId and TransactionType!=37)) group by J.TransactionType, J.FirstPartyId, RN.Name";
            command.Parameters.AddWithValue("@owner", subjectId);
            command.Parameters.AddWithValue("@from", from);
            command.Parameters.AddWithValue("@to", to);
            command.Parameters.AddWithValue("@transType", (byte)transType);

            List<TraderBrokerFeeModel> models = [];
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    TraderBrokerFeeModel model = new()
                    {
                        TransType = (TransactionType)reader.GetByte(0),
                        AffectedPartyId = reader.GetNullableInt(1) ?? 0,
                        Amount = reader.GetNullableDecimal(2) ?? decimal.Zero,
                        PartyName = reader.GetNullableString(3),
                        Trans = reader.GetInt32(4)
                    };
                    models.Add(model);
                }
            }

            // Same query with the sign test reversed, run on the same command and parameters after
            // the first reader is disposed.
            command.CommandText = "select J.TransactionType, J.FirstPartyId, SUM(CAST(J.Amount AS numeric(38,2))), RN.Name, Count(J.JournalId) from WalletJournal J left join ResolvedNames RN on RN.Id = J.FirstPartyId where J.Owner=@owner and J.Amount<0 and J.TransactionType=@transType and Date>=@from and Date<@to and (FirstPartyId != SecondPartyId or (FirstPartyId = SecondPartyId and TransactionType!=37)) group by J.TransactionType, J.FirstPartyId, RN.Name";
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    TraderBrokerFeeModel model = new()
                    {
                        TransType = (TransactionType)reader.GetByte(0),
                        AffectedPartyId = reader.GetNullableInt(1) ?? 0,
                        Amount = reader.GetNullableDecimal(2) ?? decimal.Zero,
                        PartyName = reader.GetNullableString(3),
                        Trans = reader.GetInt32(4)
                    };
                    models.Add(model);
                }
            }
            return models;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Same two-pass pivot as the first-party method, grouped by second party and joined to that
    /// party's name. This query selects no count column, so Trans is never set on these models.
    /// </summary>
    internal List<TraderBrokerFeeModel> GetTransTypePivotSecondParty(int subjectId, DateTime from, DateTime to, TransactionType transType)
    {
        SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            // The equal-party filter still compares both party columns, even though only
            // SecondPartyId is grouped and returned.
            command.CommandText = "select J.TransactionType, J.SecondPartyId, SUM(CAST(J.Amount AS numeric(38,2))), RN.Name from WalletJournal J left join ResolvedNames RN on RN.Id = J.SecondPartyId where J.Owner=@owner and J.Amount>0 and J.TransactionType=@transType and Date>=@from and Date<@to and (FirstPartyId != SecondPartyId or (FirstPartyId = SecondPartyId and TransactionType!=37)) group by J.TransactionType, J.SecondPartyId, RN.Name";
            command.Parameters.AddWithValue("@owner", subjectId);
            command.Parameters.AddWithValue("@from", from);
            command.Parameters.AddWithValue("@to", to);
            command.Parameters.AddWithValue("@transType", (byte)transType);

            List<TraderBrokerFeeModel> models = [];
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    TraderBrokerFeeModel model = new()
                    {
                        TransType = (TransactionType)reader.GetByte(0),
                        AffectedPartyId = reader.GetNullableInt(1) ?? 0,
                        Amount = reader.GetNullableDecimal(2) ?? decimal.Zero,
                        PartyName = reader.GetNullableString(3)
                    };
                    models.Add(model);
                }
            }

            // Negative-amount pass; its rows are appended after the positive ones.
            command.CommandText = "select J.TransactionType, J.SecondPartyId, SUM(CAST(J.Amount AS numeric(38,2))), RN.Name from WalletJournal J left join ResolvedNames RN on RN.Id = J.SecondPartyId where J.Owner=@owner and J.Amount<0 and J.TransactionType=@transType and Date>=@from and Date<@to and (FirstPartyId != SecondPartyId or (FirstPartyId = SecondPartyId and TransactionType!=37)) group by J.TransactionType, J.SecondPartyId, RN.Name";
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    TraderBrokerFeeModel model = new()
                    {
                        TransType = (TransactionType)reader.GetByte(0),
                        AffectedPartyId = reader.GetNullableInt(1) ?? 0,
                        Amount = reader.GetNullableDecimal(2) ?? decimal.Zero,
                        PartyName = reader.GetNullableString(3)
                    };
                    models.Add(model);
                }
            }
            return models;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Sums one owner's market transactions for one direction (buy or sell) by location. When corp
    /// is true the rows are matched on CorporationId, otherwise on Owner; both paths bind the same
    /// parameters. Amount is the sum of unit price times quantity. For example, at one location, 10
    /// units at 5.50 and 4 units at 2.25 give Amount 64.00, Quantity 14 and Transactions 2.
    /// </summary>
    internal List<MarketTransPivotModel> GetMarketTransPivotLocation(bool corp, int ownerId, bool buy, DateTime from, DateTime to)
    {
        SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            if (corp)
            {
                // UnitPrice is cast to numeric(38,2) before it is multiplied, so the product and
                // its sum are computed as numeric values rather than in the column's own type.
                command.CommandText = "select M.LocationId, SUM(CAST(M.UnitPrice as numeric(38,2)) * M.Quantity) as Amount, SUM(CAST(M.Quantity as numeric(38,2))) as Quantity, COUNT(TransactionId) from MarketTransactions M where M.CorporationId=@owner and M.IsBuy=@buy and M.Date>=@from and M.Date<@to group by M.LocationId";
            }
            else
            {
                command.CommandText = "select M.LocationId, SUM(CAST(M.UnitPrice as numeric(38,2)) * M.Quantity) as Amount, SUM(CAST(M.Quantity as numeric(38,2))) as Quantity, COUNT(TransactionId) from MarketTransactions M where M.Owner=@owner and M.IsBuy=@buy and M.Date>=@from and M.Date<@to group by M.LocationId";
            }
            command.Parameters.AddWithValue("@owner", ownerId);
            // The flag is bound as the integer 1 or 0 and compared with IsBuy.
            command.Parameters.AddWithValue("@buy", buy ? 1 : 0);
            command.Parameters.AddWithValue("@from", from);
            command.Parameters.AddWithValue("@to", to);

            List<MarketTransPivotModel> models = [];
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // LocationId is read as a 64-bit value, and a null location becomes 0. The
                    // summed quantity comes back as a decimal and is cast to long, dropping any
                    // fraction.
                    MarketTransPivotModel model = new()
                    {
                        Id = reader.IsDBNull(0) ? 0 : reader.GetInt64(0),
                        Amount = reader.GetDecimal(1),
                        Quantity = (long)reader.GetDecimal(2),
                        Transactions = reader.GetInt32(3)
                    };
                    models.Add(model);
                }
            }
            return models;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Sums market transactions by location and trader. For a corporation, the trader comes from
    /// the wallet journal entry whose ContextId equals the transaction id. The first party is used
    /// for buys and the second party for sells.
    /// </summary>
    internal List<MarketTransPivotModel> GetMarketTransPivotLocationTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
    {
        SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            if (corporate)
            {
                // The column name is picked from two fixed literals, so only those two names can
                // be concatenated into the SQL text.
                string col = buy ? "FirstPartyId" : "SecondPartyId";
                // The left join keeps transactions that have no matching journal entry; their
                // trader id is null and is read back as 0. Each matching journal entry yields its
                // own joined row, and all of those rows feed the sums and the count.
                command.CommandText = "select M.LocationId, J." + col + ", SUM(CAST(M.UnitPrice as numeric(38,2)) * M.Quantity) as Amount, SUM(CAST(M.Quantity as numeric(38,2))) as Quantity, COUNT(TransactionId) from MarketTransactions M left join WalletJournal J on J.ContextId = M.TransactionId where M.CorporationId=@owner and M.IsBuy=@buy and M.Date>=@from and M.Date<@to group by M.LocationId, J." + col;
            }
            else
            {
                // For a character, the trader is the Owner column itself. Because the filter fixes
                // Owner to the one bound value, every row's SecondaryId equals ownerId and the
                // grouping effectively splits by location only.
                command.CommandText = "select M.LocationId, M.Owner, SUM(CAST(M.UnitPrice as numeric(38,2)) * M.Quantity) as Amount, SUM(CAST(M.Quantity as numeric(38,2))) as Quantity, COUNT(TransactionId) from MarketTransactions M where M.Owner=@owner and M.IsBuy=@buy and M.Date>=@from and M.Date<@to group by M.LocationId, M.Owner";
            }
            command.Parameters.AddWithValue("@owner", ownerId);
            command.Parameters.AddWithValue("@buy", buy ? 1 : 0);
            command.Parameters.AddWithValue("@from", from);
            command.Parameters.AddWithValue("@to", to);

            List<MarketTransPivotModel> models = [];
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Id is the 64-bit location and SecondaryId is the 32-bit trader id; both fall
                    // back to 0 on null.
                    MarketTransPivotModel model = new()
                    {
                        Id = reader.IsDBNull(0) ? 0 : reader.GetInt64(0),
                        SecondaryId = reader.IsDBNull(1) ? 0 : reader.GetInt32(1),
                        Amount = reader.GetDecimal(2),
                        Quantity = (long)reader.GetDecimal(3),
                        Transactions = reader.GetInt32(4)
                    };
                    models.Add(model);
                }
            }
            return models;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Sums market transactions by trader only, using the same journal-based party choice as the
    /// location-and-trader pivot. For a character, the grouping column is fixed by the owner
    /// filter, so that path returns at most one row.
    /// </summary>
    internal List<MarketTransPivotModel> GetMarketTransPivotTrader(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
    {
        SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            if (corporate)
            {
                string col = buy ? "FirstPartyId" : "SecondPartyId";
                // As in the location-and-trader query, a transaction with no journal match is
                // grouped under a null trader, which becomes Id 0.
                command.CommandText = "select J." + col + ", SUM(CAST(M.UnitPrice as numeric(38,2)) * M.Quantity) as Amount, SUM(CAST(M.Quantity as numeric(38,2))) as Quantity, COUNT(TransactionId) from MarketTransactions M left join WalletJournal J on J.ContextId = M.TransactionId where M.CorporationId=@owner and M.IsBuy=@buy and M.Date>=@from and M.Date<@to group by J." + col;
            }
            else
            {
                command.CommandText = "select M.Owner, SUM(CAST(M.UnitPrice as numeric(38,2)) * M.Quantity) as Amount, SUM(CAST(M.Quantity as numeric(38,2))) as Quantity, COUNT(TransactionId) from MarketTransactions M where M.Owner=@owner and M.IsBuy=@buy and M.Date>=@from and M.Date<@to group by M.Owner";
            }
            command.Parameters.AddWithValue("@owner", ownerId);
            command.Parameters.AddWithValue("@buy", buy ? 1 : 0);
            command.Parameters.AddWithValue("@from", from);
            command.Parameters.AddWithValue("@to", to);

            List<MarketTransPivotModel> models = [];
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Here Id holds the trader and is read as a 32-bit value, unlike the location
                    // pivots, which read a 64-bit location.
                    MarketTransPivotModel model = new()
                    {
                        Id = reader.IsDBNull(0) ? 0 : reader.GetInt32(0),
                        Amount = reader.GetDecimal(1),
                        Quantity = (long)reader.GetDecimal(2),
                        Transactions = reader.GetInt32(3)
                    };
                    models.Add(model);
                }
            }
            return models;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// The finest pivot: groups by location, trader and item type, and adds the type name from the
    /// Types table. The trader column follows the same corporation and character rules as the other
    /// trader pivots.
    /// </summary>
    internal List<MarketTransPivotModel> GetMarketTransPivotLocationTraderItemType(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
    {
        SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            if (corporate)
            {
                string col = buy ? "FirstPartyId" : "SecondPartyId";
                // Two left joins run here: the journal join supplies the trader and the Types join
                // supplies the name. A type missing from Types still gives a row, with a null
                // name.
                command.CommandText = "select M.LocationId, J." + col + ", M.TypeId, T.TypeName, SUM(CAST(M.UnitPrice as numeric(38,2)) * M.Quantity) as Amount, SUM(CAST(M.Quantity as numeric(38,2))) as Quantity, COUNT(TransactionId) from MarketTransactions M left join WalletJournal J on J.ContextId = M.TransactionId left join Types T on T.TypeId = M.TypeId where M.CorporationId=@owner and M.IsBuy=@buy and M.Date>=@from and M.Date<@to group by M.LocationId, J." + col + ", M.TypeId, T.TypeName";
            }
            else
            {
                command.CommandText = "select M.LocationId, M.Owner, M.TypeId, T.TypeName, SUM(CAST(M.UnitPrice as numeric(38,2)) * M.Quantity) as Amount, SUM(CAST(M.Quantity as numeric(38,2))) as Quantity, COUNT(TransactionId) from MarketTransactions M left join Types T on T.TypeId = M.TypeId where M.Owner=@owner and M.IsBuy=@buy and M.Date>=@from and M.Date<@to group by M.LocationId, M.Owner, M.TypeId, T.TypeName";
            }
            command.Parameters.AddWithValue("@owner", ownerId);
            command.Parameters.AddWithValue("@buy", buy ? 1 : 0);
            command.Parameters.AddWithValue("@from", from);
            command.Parameters.AddWithValue("@to", to);

            List<MarketTransPivotModel> models = [];
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // The model's fields are filled from columns 0 to 6: Id is the location,
                    // SecondaryId the trader, TertiaryId the type id and Name the type name.
                    MarketTransPivotModel model = new()
                    {
                        Id = reader.IsDBNull(0) ? 0 : reader.GetInt64(0),
                        SecondaryId = reader.IsDBNull(1) ? 0 : reader.GetInt32(1),
                        TertiaryId = reader.IsDBNull(2) ? 0 : reader.GetInt32(2),
                        Name = reader.GetNullableString(3),
                        Amount = reader.GetDecimal(4),
                        Quantity = (long)reader.GetDecimal(5),
                        Transactions = reader.GetInt32(6)
                    };
                    models.Add(model);
                }
            }
            return models;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Groups market transactions by item type, adding the type's name and group id from the Types
    /// table. The corporation and character queries differ only in which column is compared with
    /// the owner parameter.
    /// </summary>
    internal List<MarketTransPivotModel> GetMarketTransPivotItemType(bool corporate, bool buy, int ownerId, DateTime from, DateTime to)
    {
        SqlCeConnection connection = new(_connectionString);

        try
        {
            connection.Open();
            SqlCeCommand command = connection.CreateCommand();

            if (corporate)
            {
                command.CommandText = "select  M.TypeId, T.TypeName, T.GroupId, SUM(CAST(M.UnitPrice as numeric(38,2)) * M.Quantity) as Amount, SUM(CAST(M.Quantity as numeric(38,2))) as Quantity, COUNT(TransactionId) from MarketTransactions M left join Types T on T.TypeId = M.TypeId where M.CorporationId=@owner and M.IsBuy=@buy and M.Date>=@from and M.Date<@to group by M.TypeId, T.TypeName, T.GroupId";
            }
            else
            {
                command.CommandText = "select M.TypeId, T.TypeName, T.GroupId, SUM(CAST(M.UnitPrice as numeric(38,2)) * M.Quantity) as Amount, SUM(CAST(M.Quantity as numeric(38,2))) as Quantity, COUNT(TransactionId) from MarketTransactions M left join Types T on T.TypeId = M.TypeId where M.Owner=@owner and M.IsBuy=@buy and M.Date>=@from and M.Date<@to group by M.TypeId, T.TypeName, T.GroupId";
            }
            command.Parameters.AddWithValue("@owner", ownerId);
            command.Parameters.AddWithValue("@buy", buy ? 1 : 0);
            command.Parameters.AddWithValue("@from", from);
            command.Parameters.AddWithValue("@to", to);

            List<MarketTransPivotModel> models = [];
            using (var reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // A type with no Types row keeps its TypeId but gets a null Name and
                    // TypeGroupId 0.
                    MarketTransPivotModel model = new()
                    {
                        Id = reader.IsDBNull(0) ? 0 : reader.GetInt32(0),
                        Name = reader.GetNullableString(1),
                        TypeGroupId = reader.IsDBNull(2) ? 0 : reader.GetInt32(2),
                        Amount = reader.GetDecimal(3),
                        Quantity = (long)reader.GetDecimal(4),
                        Transactions = reader.GetInt32(5)
                    };
                    models.Add(model);
                }
            }
            return models;
        }
        finally
        {
            connection.Close();
        }
    }

    /// <summary>
    /// Task.Run takes the Task-returning delegate and unwraps it, so awaiting here waits for the
    /// whole export to finish on a thread-pool thread. ConfigureAwait(false) means the code after
    /// the await does not have to return to the caller's context.
    /// </summary>
    internal async Task ExportDataAsync(Stream exportFile)
    {
        await Task.Run(() => ExportDataInternalAsync(exportFile)).ConfigureAwait(false);
    }

    /// <summary>
    /// All work here runs synchronously and then returns an already completed task. Any exception
    /// thrown during the export faults the task awaited by ExportDataAsync.
    /// </summary>
    private Task ExportDataInternalAsync(Stream exportFile)
    {
        // leaveOpen is true, so disposing the archive finishes writing the zip but leaves the
        // caller's stream open. The caller still owns that stream and must dispose it. In Create
        // mode the zip's central directory is written when the archive is disposed, which happens
        // before this method returns.
        using (ZipArchive archive = new(exportFile, ZipArchiveMode.Create, true))
        {
            List<UserCharacter> users = GetUserCharacters();

            // The set removes duplicate corporations, so characters who share a corporation cause
            // only one ExportCorp call. For example, three characters spread over two corporations
            // produce three character exports and two corporation exports.
            HashSet<int> corps = [];
            foreach (UserCharacter user in users)
            {
                // Each character's record is loaded only to learn its corporation id; the
                // character's own data is written by ExportChar.
                Character c = GetCharacter(user.CharacterId);
                ExportChar(archive, user.CharacterId);
                corps.Add(c.CorporationId);
            }
            foreach (int corp in corps)
            {
                ExportCorp(archive, corp);
            }
            // These shared tables are written after every character and corporation entry, and
            // each call receives the full user list and the deduplicated corporation set.
            ExportContracts(archive, users, corps);
            ExportContractItems(archive, users, corps);
            ExportMarketTransactions(archive, users, corps);
            ExportMarketOrdersHistory(archive, users, corps);
            ExportIndustryJobs(archive, users, corps);
            return Task.CompletedTask;
        }
    }
}
