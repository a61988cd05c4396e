/*
 * Keeps three local stores in a SQL Server Compact database: last-modified and expiry timestamps
 * keyed by sync group, set and subset; a cache of resolved names keyed by id; and loyalty-point,
 * LP price and loyalty offer tables. The setup methods take an already open connection and create
 * a table only when INFORMATION_SCHEMA does not list it, so they can run on every start without
 * error. Every internal method opens its own connection from _connectionString and closes it in a
 * finally block, even when a call throws. Writes use TableDirect cursors that seek on a key index,
 * then update the row in place or insert a new record. Reads use either index seeks or SQL joins
 * against the Corporations, Factions, Types, Groups and Categories tables. The offer readers fill
 * each offer's RequiredItems by calling GetLoyaltyOfferRequiredItems with the same connection
 * while it is still open.
 */
using EsiSharp;
using GalraTec.Core.Models;
using System.Data.Common;
using System.Data.SqlServerCe;

namespace GalraTec.Core.Data
{

    internal partial class DatabaseLogic
    {
        // ---- Setup database ---------

        void SetupLastUpdatedTable(SqlCeConnection conn)
        {
            var cmd = conn.CreateCommand();
            // A count of 1 means the table already exists, so the method returns without touching
            // schema or data.
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LastUpdated'";
            var result = (int)cmd.ExecuteScalar();
            if (result == 1)
                return;
            // The composite primary key allows one row per (SyncGroup, SyncSet, SubSet) triple.
            // The TableDirect seeks below open the table by the PK_LastUpdated name, so renaming
            // this constraint breaks them.
            cmd.CommandText = "CREATE TABLE LastUpdated (SyncGroup INT NOT NULL,SyncSet BIGINT NOT NULL,SubSet BIGINT NOT NULL,LastModified DATETIME NOT NULL,Expires DATETIME NOT NULL,CONSTRAINT PK_LastUpdated PRIMARY KEY (SyncGroup,SyncSet,SubSet))";
            cmd.ExecuteNonQuery();
        }

        // ---- Last Updated ---------

        internal void UpdateLastModifiedRecord(DateTime lastModified, DateTime expires, SyncGroup syncGroup, long syncSet = 0, long subSet = 0)
        {
            // Acts as an upsert: it overwrites both timestamps of an existing key or inserts a new
            // row. Callers that omit syncSet and subSet use 0 for both.
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();
                using var cmd = conn.CreateCommand();
                // TableDirect opens the base table directly on the named index, with no SQL to
                // parse, so Seek can position on a key.
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "LastUpdated";
                cmd.IndexName = "PK_LastUpdated";
                using (var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    // Seek values must follow the index column order and types. syncGroup is cast
                    // to int for the INT column, and syncSet and subSet stay long for BIGINT. A
                    // true result means the exact key exists.
                    if (rs.Seek(DbSeekOptions.FirstEqual, (int)syncGroup, syncSet, subSet))
                    {
                        // Read makes the sought row current; without it SetDateTime has no row to
                        // change. Ordinals 3 and 4 are LastModified and Expires, in CREATE TABLE
                        // order.
                        rs.Read();
                        rs.SetDateTime(3, lastModified);
                        rs.SetDateTime(4, expires);
                        rs.Update();
                    }
                    else
                    {
                        // All five columns are NOT NULL, so every ordinal is set before Insert.
                        var record = rs.CreateRecord();
                        record.SetValue(0, (int)syncGroup);
                        record.SetValue(1, syncSet);
                        record.SetValue(2, subSet);
                        record.SetValue(3, lastModified);
                        record.SetValue(4, expires);
                        rs.Insert(record);
                    }
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Always returns a model with the three key fields set. When no row matches, LastModified
        /// and Expires keep the defaults of LastUpdatedModel.
        /// </summary>
        internal LastUpdatedModel GetLastModifiedRecord(SyncGroup syncGroup, long syncSet = 0, long subSet = 0)
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                var row = new LastUpdatedModel() { SyncGroup = syncGroup, SyncSet = syncSet, SubSet = subSet };
                conn.Open();
                using var cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "LastUpdated";
                cmd.IndexName = "PK_LastUpdated";
                // ExecuteReader on a TableDirect command gives a read-only reader that still
                // supports Seek on the named index.
                using var rs = cmd.ExecuteReader();
                if (rs.Seek(DbSeekOptions.FirstEqual, (int)syncGroup, syncSet, subSet))
                {
                    rs.Read();
                    row.LastModified = rs.GetDateTime(3);
                    row.Expires = rs.GetDateTime(4);
                }
                return row;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Filters on SyncSet only, so rows from any sync group and subset with that SyncSet value
        /// count toward the maximum.
        /// </summary>
        internal DateTime? GetLastModifiedDateFor(int entityId)
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT MAX(U.LastModified) FROM LastUpdated U WHERE U.SyncSet = @entityId";
                cmd.Parameters.AddWithValue("@entityId", entityId);
                // MAX over zero rows yields one NULL, which arrives as DBNull.Value and becomes
                // null. For example, no rows gives null, and rows dated 10:00 and 12:00 give
                // 12:00.
                var result = cmd.ExecuteScalar();
                return result ==  System.DBNull.Value ? null : (DateTime)result;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Narrows the search to one group and set but still spans every SubSet. Rows for subsets
        /// 0, 1 and 2 return the latest of their three dates.
        /// </summary>
        internal DateTime? GetLastModifiedDateFor(SyncGroup syncGroup, long syncSet)
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                var row = new LastUpdatedModel();
                row.SyncGroup = syncGroup;
                row.SyncSet = syncSet;
                row.SubSet = 0;
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT MAX(U.LastModified) FROM LastUpdated U WHERE U.SyncGroup = @syncGroup AND U.SyncSet = @syncSet";
                // Cast to int because the SyncGroup column is INT.
                cmd.Parameters.AddWithValue("@syncGroup", (int)syncGroup);
                cmd.Parameters.AddWithValue("@syncSet", syncSet);
                var result = cmd.ExecuteScalar();
                return result == System.DBNull.Value ? null : (DateTime)result;
            }
            finally
            {
                conn.Close();
            }
        }

        // ---- Name lookup cache ---------

        private void SetupLookupCacheTables(SqlCeConnection conn)
        {
            var cmd = conn.CreateCommand();
            // Uses the same existence check as the LastUpdated setup: a count of 1 skips creation.
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ResolvedNames'";
            var result = (int)cmd.ExecuteScalar();
            if (result == 1)
                return;
            // Id alone is the key, so each id holds one name regardless of Category. Category is
            // stored as TINYINT, which is why writers cast it to byte.
            cmd.CommandText = "CREATE TABLE ResolvedNames (Id INT NOT NULL,Name NVARCHAR(500) NOT NULL,Category TINYINT NOT NULL,CONSTRAINT PK_ResolvedNames PRIMARY KEY (Id))";
            cmd.ExecuteNonQuery();
        }

        // ---- Name cache ---------

        internal void StoreName(ResolvedId resolvedName)
        {
            // Only inserts. If the id is already cached, the stored name and category stay as they
            // are and the new values are dropped.
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();
                using var cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "ResolvedNames";
                cmd.IndexName = "PK_ResolvedNames";
                using (var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    // Returning here still disposes the result set and command and runs the
                    // finally that closes the connection.
                    if (rs.Seek(DbSeekOptions.FirstEqual, resolvedName.Id))
                    {
                        // exists
                        return;
                    }

                    var record = rs.CreateRecord();
                    record.SetValue(0, resolvedName.Id);
                    record.SetValue(1, resolvedName.Name);
                    // The byte cast matches the TINYINT column. GetName and GetAllNames cast the
                    // byte back to EntityCategory.
                    record.SetValue(2, (byte)resolvedName.Category);
                    rs.Insert(record);
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returns null when the id is not cached. A row is built only when both Seek and Read
        /// succeed.
        /// </summary>
        internal ResolvedId? GetName(int id)
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();
                using var cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "ResolvedNames";
                cmd.IndexName = "PK_ResolvedNames";
                using var rs = cmd.ExecuteReader();
                if (rs.Seek(DbSeekOptions.FirstEqual, id) && rs.Read())
                {
                    return new ResolvedId
                    {
                        Id = rs.GetInt32(0),
                        Name = rs.GetString(1),
                        Category = (EntityCategory)rs.GetByte(2)
                    };
                }
            }
            finally
            {
                conn.Close();
            }
            // Reached only when no row matched; by this point the finally has already closed the
            // connection.
            return null;
        }

        /// <summary>
        /// Walks the whole table through the primary-key index, so names come back in Id order. An
        /// empty table gives an empty list.
        /// </summary>
        internal List<ResolvedId> GetAllNames()
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();
                using var cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "ResolvedNames";
                cmd.IndexName = "PK_ResolvedNames";
                var ids = new List<EsiSharp.ResolvedId>();
                using var rs = cmd.ExecuteReader();
                while (rs.Read())
                {
                    var id = new ResolvedId
                    {
                        Id = rs.GetInt32(0),
                        Name = rs.GetString(1),
                        Category = (EntityCategory)rs.GetByte(2)
                    };
                    ids.Add(id);
                }
                return ids;
            }
            finally
            {
                conn.Close();
            }
        }

        // ---- Loyalty store ---------

        private void SetupLoyaltyTables(SqlCeConnection conn)
        {
            // Checks each of the four tables separately and does not return early, so a database
            // that already has some of them gets only the missing ones.
            var cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LoyaltyPoints'";
            var result = (int)cmd.ExecuteScalar();
            if (result != 1)
            {
                // Holds one balance row per character and corporation pair. The secondary index
                // created next is the one UpdateLoyaltyPoints uses to select a single character's
                // rows.
                cmd.CommandText = "CREATE TABLE LoyaltyPoints (CharacterId INT NOT NULL,CorporationId INT NOT NULL,Points INT NOT NULL,CONSTRAINT PK_LoyaltyOffersRequiredItems PRIMARY KEY (CharacterId, CorporationId))";
                cmd.ExecuteNonQuery();
                cmd.CommandText = $"CREATE INDEX IDX_Loyalty_Character ON LoyaltyPoints(CharacterId)";
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LpPrices'";
            result = (int)cmd.ExecuteScalar();
            if (result != 1)
            {
                // Holds one price per corporation. Quantity may be NULL, which GetLpPrices reads
                // as 0.
                cmd.CommandText = "CREATE TABLE LpPrices (CorporationId INT NOT NULL,Price FLOAT NOT NULL,Quantity INT,CONSTRAINT PK_LpPrices PRIMARY KEY (CorporationId))";
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LoyaltyOffers'";
            result = (int)cmd.ExecuteScalar();
            if (result != 1)
            {
                // Keyed by (OfferId, CorporationId), so one offer id can appear for several
                // corporations. AkCost may be NULL. The CorporationId index supports
                // per-corporation access.
                cmd.CommandText = "CREATE TABLE LoyaltyOffers (OfferId INT NOT NULL,CorporationId INT NOT NULL,TypeId INT NOT NULL,Quantity INT NOT NULL,LpCost INT NOT NULL,IskCost BIGINT NOT NULL,AkCost INT,CONSTRAINT PK_LoyaltyOffers PRIMARY KEY (OfferId, CorporationId))";
                cmd.ExecuteNonQuery();
                cmd.CommandText = $"CREATE INDEX IDX_Loyalty_Corporation ON LoyaltyOffers(CorporationId)";
                cmd.ExecuteNonQuery();
            }
            
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'LoyaltyRequiredItems'";
            result = (int)cmd.ExecuteScalar();
            if (result != 1)
            {
                // Holds one quantity per item type per offer. Rows are keyed by OfferId only, not
                // by corporation.
                cmd.CommandText = "CREATE TABLE LoyaltyRequiredItems (OfferId INT NOT NULL,TypeId INT NOT NULL,Quantity INT NOT NULL,CONSTRAINT PK_LoyaltyRequiredItems PRIMARY KEY (OfferId, TypeId))";
                cmd.ExecuteNonQuery();
                cmd.CommandText = $"CREATE INDEX IDX_LoyaltyRequiredItem_Offer ON LoyaltyRequiredItems(OfferId)";
                cmd.ExecuteNonQuery();
            }

       }

        /// <summary>
        /// Brings one character's stored balances in line with lpList. Corporations in both get the
        /// new points, stored corporations missing from the list are set to 0 but kept, and new
        /// corporations are inserted.
        /// </summary>
        internal void UpdateLoyaltyPoints(List<LoyaltyPoints> lpList, int characterId)
        {
            // Keyed by corporation. If lpList has two entries for one corporation, Dictionary.Add
            // throws before any connection opens.
            var remaining = new Dictionary<long, LoyaltyPoints>();
            foreach (var lp in lpList)
                remaining.Add(lp.CorporationId, lp);

            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();
                using var cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "LoyaltyPoints";
                cmd.IndexName = "IDX_Loyalty_Character";
                // A Match range on IDX_Loyalty_Character limits the cursor to this character's
                // rows; no end key is needed for Match.
                cmd.SetRange(DbRangeOptions.Match, new object[] { characterId }, null);
                using (var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    if (rs.HasRows)
                    {
                        while (rs.Read())
                        {
                            // Ordinal 1 is CorporationId. Example: stored A=100 and B=50, list
                            // A=120 and C=30. The loop sets A to 120 and B to 0, then C=30 is
                            // inserted afterwards.
                            var corporationId = rs.GetInt32(1);
                            if (remaining.TryGetValue(corporationId, out var lp))
                            {
                                // Writes back the same CorporationId that was matched, so only
                                // Points actually changes.
                                rs.SetInt32(1, lp.CorporationId);
                                rs.SetInt32(2, lp.Points);
                            }
                            else
                            {
                                rs.SetInt32(2, 0);
                            }
                            rs.Update();
                            // Removing each stored corporation leaves only new ones for the insert
                            // loop. Removing a key that was never in the list does nothing.
                            remaining.Remove(corporationId);
                        }
                    }
                    // Runs whether or not rows existed; the HasRows check only skips the read
                    // loop.
                    foreach (var lp in remaining.Values)
                    {
                        var record = rs.CreateRecord();
                        record.SetInt32(0, characterId);
                        record.SetInt32(1, lp.CorporationId);
                        record.SetInt32(2, lp.Points);
                        rs.Insert(record);
                    }
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Returns every row for the character, including zero balances left by
        /// UpdateLoyaltyPoints. The left joins keep rows whose corporation or faction has no name,
        /// and those names come back null. t1.* supplies CharacterId, CorporationId and Points at
        /// ordinals 0 to 2.
        /// </summary>
        internal List<LoyaltyPointModel> GetLoyaltyPoints(int characterId)
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "select t1.*, t2.Name as Corporation, t3.Name as Faction from LoyaltyPoints t1 left join Corporations t2 on t2.CorporationId = t1.CorporationId left join Factions t3 on t3.FactionId = t2.FactionId where t1.CharacterId=@id";
                cmd.Parameters.AddWithValue("@id", characterId);
                var list = new List<LoyaltyPointModel>();
                using var rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    var item = new LoyaltyPointModel()
                    {
                        CharacterId = rdr.GetInt32(0),
                        CorporationId = rdr.GetInt32(1),
                        Points = rdr.GetInt32(2),
                        Corporation = rdr.GetNullableString(3),
                        Faction = rdr.GetNullableString(4),
                    };
                    list.Add(item);
                }
                return list;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Gives one entry per corporation with offers: Offers counts its offer rows and Points is
        /// that corporation's total across all characters. The subquery sums before joining, so the
        /// total is not multiplied by the offer count. For example, 3 offers with balances of 100
        /// and 50 give Offers 3 and Points 150. A corporation with no balances gets NULL, read as
        /// 0.
        /// </summary>
        internal List<LoyaltyPointModel> GetLpStores()
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "select LS.CorporationId, C.Name as Corporation, F.Name as Faction, count(LS.OfferId), MAX(A.Points) from LoyaltyOffers LS left join Corporations C on C.CorporationId = LS.CorporationId left join Factions F on F.FactionId = C.FactionId left join (select LP.CorporationId, SUM(LP.Points) as Points from LoyaltyPoints LP group by LP.CorporationId) A on A.CorporationId = LS.CorporationId group by LS.CorporationId, C.Name, F.Name";
                var list = new List<LoyaltyPointModel>();
                using var rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    var item = new LoyaltyPointModel()
                    {
                        CorporationId = rdr.GetInt32(0),
                        Corporation = rdr.GetNullableString(1),
                        Faction = rdr.GetNullableString(2),
                        Offers = rdr.GetInt32(3),
                        Points = rdr.GetNullableInt(4) ?? 0
                    };
                    list.Add(item);
                }
                return list;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Grouping yields one row per corporation with offers, ordered by corporation name. A
        /// corporation with no LpPrices row gets Price 0 and Quantity 0.
        /// </summary>
        internal List<LpPriceModel> GetLpPrices()
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "select LS.CorporationId, C.Name as Corporation, F.Name as Faction, P.Price, P.Quantity from LoyaltyOffers LS left join Corporations C on C.CorporationId = LS.CorporationId left join Factions F on F.FactionId = C.FactionId left join LpPrices P on P.CorporationId = LS.CorporationId group by LS.CorporationId, C.Name, F.Name, P.Price, P.Quantity order by C.Name";
                var list = new List<LpPriceModel>();
                using var rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    var item = new LpPriceModel()
                    {
                        CorporationId = rdr.GetInt32(0),
                        Corporation = rdr.GetNullableString(1),
                        Faction = rdr.GetNullableString(2),
                        Price = rdr.GetNullableDouble(3) ?? 0,
                        Quantity = rdr.GetNullableInt(4) ?? 0
                    };
                    list.Add(item);
                }
                return list;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Upserts the price row located by seeking PK_LpPrices on CorporationId. Read makes the
        /// found row current before Price (ordinal 1) and Quantity (ordinal 2) are overwritten.
        /// </summary>
        internal void StoreLpPriceModel(LpPriceModel model)
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();
                using var cmd = conn.CreateCommand();
                cmd.CommandType = System.Data.CommandType.TableDirect;
                cmd.CommandText = "LpPrices";
                cmd.IndexName = "PK_LpPrices";
                using (var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    if (rs.Seek(DbSeekOptions.FirstEqual, model.CorporationId))
                    {
                        rs.Read();
                        rs.SetDouble(1, model.Price);
                        rs.SetInt32(2, model.Quantity);
                        rs.Update();
                    }
                    else
                    {
                        var record = rs.CreateRecord();
                        record.SetInt32(0, model.CorporationId);
                        record.SetDouble(1, model.Price);
                        record.SetInt32(2, model.Quantity);
                        rs.Insert(record);
                    }
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Lists the corporations selling this offer together with their total points across
        /// characters. The offer filter leaves at most one offer row per corporation, because
        /// OfferId and CorporationId form the key, so the SUM counts each balance once. For
        /// example, balances of 40 and 60 give 100, and no balances give 0.
        /// </summary>
        internal List<LoyaltyPointModel> GetLpStoresByOfferId(int offerId)
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "select LS.CorporationId, C.Name as Corporation, F.Name as Faction, SUM(LP.Points) from LoyaltyOffers LS left join Corporations C on C.CorporationId = LS.CorporationId left join Factions F on F.FactionId = C.FactionId left join LoyaltyPoints LP on LP.CorporationId = LS.CorporationId where LS.OfferId = @offerId group by LS.CorporationId, C.Name, F.Name";
                cmd.Parameters.AddWithValue("@offerId", offerId);
                var list = new List<LoyaltyPointModel>();
                using var rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    var item = new LoyaltyPointModel()
                    {
                        CorporationId = rdr.GetInt32(0),
                        Corporation = rdr.GetNullableString(1),
                        Faction = rdr.GetNullableString(2),
                        Points = rdr.GetNullableInt(3) ?? 0
                    };
                    list.Add(item);
                }
                return list;
            }
            finally
            {
                conn.Close();
            }
        }

        internal List<LoyaltyOfferModel> GetLoyaltyStoreBpcOffers()
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                // Keeps only rows whose group has CategoryId 9. Because the filter is on t3,
                // offers with an unknown type or group are dropped despite the left joins.
                // DISTINCT merges rows for one offer shared by several corporations when every
                // selected column matches.
                cmd.CommandText = "select distinct t1.OfferId, t1.TypeId, t1.Quantity, t1.LpCost, t1.IskCost, t1.AkCost, t2.TypeName, T3.GroupName, t4.CategoryName, t4.CategoryId from LoyaltyOffers t1 left join Types t2 on t2.TypeId = t1.TypeId left join Groups t3 on t3.GroupId = t2.GroupId left join Categories t4 on t4.CategoryId = t3.CategoryId where t3.CategoryId = 9";
                var list = new List<LoyaltyOfferModel>();
                using var rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    var item = new LoyaltyOfferModel()
                    {
                        OfferId = rdr.GetInt32(0),
                        TypeId = rdr.GetInt32(1),
                        Quantity = rdr.GetInt32(2),
                        LpCost = rdr.GetInt32(3),
                        IskCost = rdr.GetInt64(4),
                        AkCost = rdr.GetNullableInt(5),
                        Name = rdr.GetNullableString(6),
                        Group = rdr.GetNullableString(7),
                        Category = rdr.GetNullableString(8),
                        CategoryId = rdr.GetNullableInt(9),
                    };
                    // Runs a nested query on the same open connection while the reader is active,
                    // once per offer row.
                    item.RequiredItems = GetLoyaltyOfferRequiredItems(conn, item.OfferId);
                    list.Add(item);
                }
                return list;
            }
            finally
            {
                conn.Close();
            }
        }

        internal List<LoyaltyOfferModel> GetDistinctLoyaltyStoreOffers()
        {
            var conn = new SqlCeConnection(_connectionString);
            try
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                // Has no filter, so offers whose type, group or category is unknown are still
                // returned, with null names.
                cmd.CommandText = "select distinct t1.OfferId, t1.TypeId, t1.Quantity, t1.LpCost, t1.IskCost, t1.AkCost, t2.TypeName, T3.GroupName, t4.CategoryName, t4.CategoryId from LoyaltyOffers t1 left join Types t2 on t2.TypeId = t1.TypeId left join Groups t3 on t3.GroupId = t2.GroupId left join Categories t4 on t4.CategoryId = t3.CategoryId";
                var list = new List<LoyaltyOfferModel>();
                using var rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    var item = new LoyaltyOfferModel()
                    {
                        OfferId = rdr.GetInt32(0),
                        TypeId = rdr.GetInt32(1),
                        Quantity = rdr.GetInt32(2),
                        LpCost = rdr.GetInt32(3),
                        IskCost = rdr.GetInt64(4),
                        AkCost = rdr.GetNullableInt(5),
                        Name = rdr.GetNullableString(6),
                        Group = rdr.GetNullableString(7),
                        Category = rdr.GetNullableString(8),
                        CategoryId = rdr.GetNullableInt(9),
                    };
                    // Fills RequiredItems per offer on the same open connection, as in the
                    // filtered variant above.
                    item.RequiredItems = GetLoyaltyOfferRequiredItems(conn, item.OfferId);
                    list.Add(item);
                }
                return list;
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
