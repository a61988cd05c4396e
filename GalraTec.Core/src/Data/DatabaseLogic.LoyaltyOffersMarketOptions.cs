/*
 * Reads and writes the local SQL Server Compact tables behind loyalty store offers and market
 * options, and creates or extends the market order tables. Offer reads join type, group, category
 * and corporation names, then load each offer's required items with a second query on the same
 * connection. UpdateLoyaltyStoreOffers reconciles one corporation's stored offers against a fresh
 * list. For each offer it keeps, UpdateLoyaltyRequiredItems does the same for that offer's items
 * inside the same pass, using TableDirect updatable result sets under a shared lock. Market
 * options are keyed by station id, with the negated id standing for the buy side, and are added,
 * updated or removed one row at a time, each call on its own connection.
 */
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;
using System.Data.SqlServerCe;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    /// <summary>
    /// Returns every stored offer across all corporations, with display names filled in. Reader
    /// ordinals assume the LoyaltyOffers columns come first, in the order OfferId, CorporationId,
    /// TypeId, Quantity, LpCost, IskCost, AkCost (0 to 6), followed by the five joined values at 7
    /// to 11. Adding a column to LoyaltyOffers would shift every later ordinal. Because all joins
    /// are left joins, an offer whose type, group, category or corporation is missing still comes
    /// back, with those fields null.
    /// </summary>
    internal List<LoyaltyOfferModel> GetAllLoyaltyStoreOffers()
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();

        var sqlCommand = conn.CreateCommand();
        sqlCommand.CommandText = "select O.*, T.TypeName, G.GroupName, C.CategoryName, C.CategoryId, Corp.Name from LoyaltyOffers O left join Types T on T.TypeId = O.TypeId left join Groups G on G.GroupId = T.GroupId left join Categories C on C.CategoryId = G.CategoryId left join Corporations Corp on Corp.CorporationId = O.CorporationId";
        var result = new List<LoyaltyOfferModel>();
        using (var reader = sqlCommand.ExecuteReader())
        {
            while (reader.Read())
            {
                var entry = new LoyaltyOfferModel()
                {
                    OfferId = reader.GetInt32(0),
                    CorporationId = reader.GetInt32(1),
                    TypeId = reader.GetInt32(2),
                    Quantity = reader.GetInt32(3),
                    LpCost = reader.GetInt32(4),
                    IskCost = reader.GetInt64(5),
                    AkCost = reader.GetNullableInt(6),
                    Name = reader.GetNullableString(7),
                    Group = reader.GetNullableString(8),
                    Category = reader.GetNullableString(9),
                    CategoryId = reader.GetNullableInt(10),
                    Corporation = reader.GetNullableString(11),
                };
                result.Add(entry);

                // The required items are read through the same open connection while this reader
                // is still open, so one extra query runs per offer. The entry is already in the
                // list, so assigning after Add still reaches the returned object.
                entry.RequiredItems = GetLoyaltyOfferRequiredItems(conn, entry.OfferId);
            }
        }

        return result;
    }
    internal List<LoyaltyOfferModel> GetLoyaltyStoreOffers(int corporationId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        conn.Open();

        var sqlCommand = conn.CreateCommand();
        sqlCommand.CommandText = "select t1.*, t2.TypeName as Name, G.CategoryId from LoyaltyOffers t1 left join Types t2 on t2.TypeId = t1.TypeId left join Groups G on G.GroupId = t2.GroupId where t1.CorporationId=@id";
        sqlCommand.Parameters.AddWithValue("@id", corporationId);
        var result = new List<LoyaltyOfferModel>();
        using (var reader = sqlCommand.ExecuteReader())
        {
            while (reader.Read())
            {
                var entry = new LoyaltyOfferModel()
                {
                    OfferId = reader.GetInt32(0),
                    TypeId = reader.GetInt32(2),
                    Quantity = reader.GetInt32(3),
                    LpCost = reader.GetInt32(4),
                    IskCost = reader.GetInt64(5),
                    AkCost = reader.GetNullableInt(6),
                    Name = reader.GetNullableString(7),
                    CategoryId = reader.GetNullableInt(8)
                };
                entry.RequiredItems = GetLoyaltyOfferRequiredItems(conn, entry.OfferId);
                result.Add(entry);
            }
        }
        return result;
    }

    /// <summary>
    /// Loads the required items of one offer on a connection the caller has already opened; it
    /// neither opens nor closes it. Ordinal 0 holds the OfferId and is skipped, TypeId and Quantity
    /// sit at 1 and 2, and the joined TypeName and GroupId at 3 and 4. Those last two are null when
    /// the type is absent from Types. No rows gives an empty list, not null.
    /// </summary>
    static List<LoyaltyOfferRequiredModel> GetLoyaltyOfferRequiredItems(SqlCeConnection conn, int offerId)
{
    var sqlCommand = conn.CreateCommand();
    sqlCommand.CommandText = "select t1.*, t2.TypeName as Name, t2.GroupId from LoyaltyRequiredItems t1 left join Types t2 on t2.TypeId = t1.TypeId where t1.OfferId=@id";
    sqlCommand.Parameters.AddWithValue("@id", offerId);
    var result = new List<LoyaltyOfferRequiredModel>();
    using (var reader = sqlCommand.ExecuteReader())
    {
        while (reader.Read())
        {
            var entry = new LoyaltyOfferRequiredModel()
            {
                TypeId = reader.GetInt32(1),
                Quantity = reader.GetInt32(2),
                Name = reader.GetNullableString(3),
                    GroupId = reader.GetNullableInt(4)
                };
                result.Add(entry);
            }
        }
        return result;
}

    /// <summary>
    /// Makes the stored offers of one corporation match offersList: rows whose OfferId is in the
    /// list are overwritten, rows not in it are deleted, and list entries with no row are inserted.
    /// For example, stored offers 1, 2 and 3 against a list of 2, 3 and 4 deletes 1, updates 2 and
    /// 3, and inserts 4 with the given corporationId. Each updated or inserted offer also has its
    /// required items re-synced on the same connection.
    /// </summary>
    internal async Task UpdateLoyaltyStoreOffers(List<LoyaltyOffer> offersList, int corporationId)
{
    var dict = new Dictionary<long, LoyaltyOffer>();
    foreach (var item in offersList)
    {
        // Dictionary.Add throws on a repeated OfferId, so a list with duplicates fails here before
        // the database is touched.
        dict.Add(item.OfferId, item);
    }

    using var conn = new SqlCeConnection(_connectionString);
    try
    {
        // Waiting on the shared lock keeps two calls from reconciling at once. The lock is
        // released in the finally block together with closing the connection.
        await _updateLpStoreLock.WaitAsync().ConfigureAwait(false);
        conn.Open();

        var sqlCommand = conn.CreateCommand();
        sqlCommand.CommandType = System.Data.CommandType.TableDirect;
        sqlCommand.CommandText = "LoyaltyOffers";
        sqlCommand.IndexName = "IDX_Loyalty_Corporation";
        // The index plus a Match range limits the updatable result set to rows whose CorporationId
        // equals corporationId, so offers of other corporations are not read, changed or deleted
        // here.
        sqlCommand.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new object[] { corporationId }, null);

        using (var resultset = sqlCommand.ExecuteResultSet(System.Data.SqlServerCe.ResultSetOptions.Updatable))
        {
            if (resultset.HasRows == true)
            {
                while (resultset.Read())
                {
                    var key = resultset.GetInt32(0);
                    if (dict.TryGetValue(key, out var fromESI) == true)
                    {
                        // Columns 2 to 6 are overwritten, while OfferId at 0 and CorporationId at
                        // 1 keep their stored values. A null AkCost is written as DBNull through
                        // OrDbNull.
                        resultset.SetInt32(2, fromESI.TypeId);
                        resultset.SetInt32(3, fromESI.Quantity);
                        resultset.SetInt32(4, fromESI.LpCost);
                        resultset.SetInt64(5, fromESI.IskCost);
                        resultset.SetValue(6, fromESI.AkCost.OrDbNull());
                        resultset.Update();

                        UpdateLoyaltyRequiredItems(conn, fromESI);
                    }
                    else
                    {
                        resultset.Delete();
                    }

                    // The key is removed whether the row was updated or deleted. After the loop
                    // the dictionary holds only offers with no stored row, which the insert loop
                    // below adds.
                    dict.Remove(key);
                }
            }

            // Runs even when the range had no rows, so a corporation with no stored offers gets
            // all its offers inserted. Column order in the new record must match the LoyaltyOffers
            // table layout.
            foreach (var item in dict.Values)
            {
                var loyaltyRecord = resultset.CreateRecord();
                loyaltyRecord.SetInt32(0, item.OfferId);
                loyaltyRecord.SetInt32(1, corporationId);
                loyaltyRecord.SetInt32(2, item.TypeId);
                loyaltyRecord.SetInt32(3, item.Quantity);
                loyaltyRecord.SetInt32(4, item.LpCost);
                loyaltyRecord.SetInt64(5, item.IskCost);
                loyaltyRecord.SetValue(6, item.AkCost.OrDbNull());
                resultset.Insert(loyaltyRecord);

                // The new offer has no stored items in this range yet, so this call inserts its
                // required items.
                UpdateLoyaltyRequiredItems(conn, item);
            }
        }
    }
    finally
    {
        conn.Close();
        _updateLpStoreLock.Release();
    }
}

/// <summary>
/// Makes the LoyaltyRequiredItems rows of one offer match offer.RequiredItems, keyed by TypeId,
/// using the caller's open connection while the caller's offers result set is still open. For
/// example, stored types A and B against a list of B and C deletes A, updates B's quantity and
/// inserts C.
/// </summary>
void UpdateLoyaltyRequiredItems(SqlCeConnection conn, LoyaltyOffer offer)
{
    // Update the line items
    var lineItemDict = new Dictionary<long, LoyaltyOfferRequiredItem>();
    foreach (var item in offer.RequiredItems)
    {
        // A repeated TypeId within one offer's list throws here, because Dictionary.Add rejects
        // duplicate keys.
        lineItemDict.Add(item.TypeId, item);
    }

    // Re-sync the line items
    var sqlCommand = conn.CreateCommand();
    sqlCommand.CommandType = System.Data.CommandType.TableDirect;
    sqlCommand.CommandText = "LoyaltyRequiredItems";
    sqlCommand.IndexName = "IDX_LoyaltyRequiredItem_Offer";
    // The Match range on the offer index limits the result set to this offer's rows.
    sqlCommand.SetRange(System.Data.SqlServerCe.DbRangeOptions.Match, new object[] { offer.OfferId }, null);

    using (var resultset = sqlCommand.ExecuteResultSet(System.Data.SqlServerCe.ResultSetOptions.Updatable))
    {
        // Update existing records
        if (resultset.HasRows == true)
        {
            while (resultset.Read())
            {
                var typeId = resultset.GetInt32(1);
                if (lineItemDict.TryGetValue(typeId, out var fromESI) == true)
                {
                    // The matched TypeId equals the stored one, so only the quantity actually
                    // changes.
                    resultset.SetInt32(1, fromESI.TypeId);
                    resultset.SetInt32(2, fromESI.Quantity);
                    resultset.Update();
                }
                else
                {
                    resultset.Delete();
                }

                // Removing the key after either branch leaves only items without a stored row for
                // the insert loop.
                lineItemDict.Remove(typeId);
            }
        }

        // Add
        foreach (var item in lineItemDict.Values)
        {
            // Record ordinals follow the layout read by GetLoyaltyOfferRequiredItems: OfferId at
            // 0, TypeId at 1, Quantity at 2.
            var loyaltyRecord = resultset.CreateRecord();
            loyaltyRecord.SetInt32(0, offer.OfferId);
            loyaltyRecord.SetInt32(1, item.TypeId);
            loyaltyRecord.SetInt32(2, item.Quantity);
            resultset.Insert(loyaltyRecord);
        }
    }
}

    /// <summary>
    /// Builds buy and sell prices at one fixed location for every type id that appears in
    /// LoyaltyOffers or LoyaltyRequiredItems, keyed by TypeId. The first query takes the highest
    /// buy order price and the second the lowest sell order price. Because both left join
    /// MarketOrders, a type with no orders at that location still gets an entry with a null price.
    /// Errors reach the caller, and the connection is closed in finally.
    /// </summary>
    internal Dictionary<int, PriceModel> GetJitaPricesForLoyaltyItems()
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            var result = new Dictionary<int, PriceModel>();
            conn.Open();

            var sqlCommand = conn.CreateCommand();
            // The union removes duplicates and group by yields one row per type, so result.Add
            // below does not meet a repeated key.
            sqlCommand.CommandText = "Select L.TypeId, Max(JB.Price) Buy from (select distinct TypeId from LoyaltyOffers union select distinct TypeId from LoyaltyRequiredItems) L left join MarketOrders JB on JB.TypeId = L.TypeId and JB.LocationId = @locationId and JB.IsBuyOrder = 1 group by L.TypeId";
            int regionStaLocationId = 60003760;
            // The same value is passed to the query and stamped on each PriceModel, so both name
            // the same location.
            sqlCommand.Parameters.AddWithValue("@locationId", regionStaLocationId);
            using (var reader = sqlCommand.ExecuteReader())
            {
                while (reader.Read())
                {
                    var priceModel = new PriceModel()
                    {
                        TypeId = reader.GetInt32(0),
                        LocationId = regionStaLocationId,
                        BuyPrice = reader.GetNullableDouble(1),
                    };
                    result.Add(priceModel.TypeId, priceModel);
                }
            }

            // Reuses the command and its @locationId parameter; only the aggregate and the
            // IsBuyOrder filter change.
            sqlCommand.CommandText = "Select L.TypeId, Min(JB.Price) Sell from (select distinct TypeId from LoyaltyOffers union select distinct TypeId from LoyaltyRequiredItems) L left join MarketOrders JB on JB.TypeId = L.TypeId and JB.LocationId = @locationId and JB.IsBuyOrder = 0 group by L.TypeId";
            using (var reader = sqlCommand.ExecuteReader())
            {
                while (reader.Read())
                {
                    int typeId = reader.GetInt32(0);
                    // Normally each type already has an entry from the buy query, since both
                    // queries list the same type ids. A new entry is created only if the type
                    // lists changed between the two reads, and its BuyPrice is then left unset.
                    if (result.TryGetValue(typeId, out var priceModel) == false)
                    {
                        priceModel = new PriceModel()
                        {
                            TypeId = typeId,
                            LocationId = regionStaLocationId
                        };
                        result.Add(typeId, priceModel);
                    }

                    // With no sell orders for a type, the left join leaves Price null, so
                    // SellPrice becomes null rather than zero.
                    priceModel.SellPrice = reader.GetNullableDouble(1);
                }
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
    /// Creates the Market Orders Schema if it doesnt exist, add indexes
    /// </summary>
    void SetupMarketOrderTables(SqlCeConnection conn)
    {
        // Add Market Orders
        var sqlCommand = conn.CreateCommand();
        // Checks INFORMATION_SCHEMA before each change, so the method works against a new or an
        // existing database. The passed connection must already be open.
        sqlCommand.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MarketOrders'";
        int tableCount = (int)sqlCommand.ExecuteScalar();
        if (tableCount != 1)
        {
            // Creates the table together with all its indexes. The indexes cover lookups by
            // location, region, issuer and corporation, plus the composite location/side/price and
            // type/location/side scans.
            sqlCommand.CommandText = "CREATE TABLE MarketOrders (OrderId BIGINT NOT NULL,LocationId BIGINT NOT NULL,SystemId INT NOT NULL,RegionId INT NOT NULL,TypeId INT NOT NULL,IsBuyOrder BIT NOT NULL,Issued DATETIME NOT NULL,Duration INT NOT NULL,Range SMALLINT NOT NULL,Price FLOAT NOT NULL,MinVolume INT NOT NULL,VolumeTotal INT NOT NULL,VolumeRemain INT NOT NULL,Escrow FLOAT,IsCorporation BIT,IssuedBy INT,WalletDivision INT,CorporationId INT,LastUpdated DATETIME,CONSTRAINT PK_Order_OrderId PRIMARY KEY (OrderId))";
            sqlCommand.ExecuteNonQuery();

            sqlCommand.CommandText = "CREATE INDEX IDX_Orders_LocationId ON MarketOrders(LocationId)";
            sqlCommand.ExecuteNonQuery();

            sqlCommand.CommandText = "CREATE INDEX IDX_Orders_RegionId ON MarketOrders(RegionId)";
            sqlCommand.ExecuteNonQuery();

            sqlCommand.CommandText = "CREATE INDEX IDX_Orders_IssuedBy ON MarketOrders(IssuedBy)";
            sqlCommand.ExecuteNonQuery();

            sqlCommand.CommandText = "CREATE INDEX IDX_Orders_CorporationId ON MarketOrders(CorporationId)";
            sqlCommand.ExecuteNonQuery();

            sqlCommand.CommandText = "CREATE INDEX IDX_Orders_ScanId ON MarketOrders(LocationId,IsBuyOrder,Price)";
            sqlCommand.ExecuteNonQuery();

            sqlCommand.CommandText = "CREATE INDEX IDX_Orders_TypeLocationBuyOrder ON MarketOrders (TypeId ASC,LocationId ASC,IsBuyOrder ASC)";
            sqlCommand.ExecuteNonQuery();

            sqlCommand.CommandText = "CREATE INDEX IDX_Orders_RegionType ON MarketOrders (RegionId ASC,TypeId ASC)";
            sqlCommand.ExecuteNonQuery();
        }
        else
        {
            // Update indexes
            sqlCommand.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_NAME = 'IDX_Orders_TypeLocationBuyOrder '";
            // For an existing table, each index or column is added only when the schema query
            // reports it absent.
            if ((int)sqlCommand.ExecuteScalar() == 0)
            {
                sqlCommand.CommandText = "CREATE INDEX IDX_Orders_TypeLocationBuyOrder ON MarketOrders (TypeId ASC,LocationId ASC,IsBuyOrder ASC)";
                sqlCommand.ExecuteNonQuery();
            }

            sqlCommand.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_NAME = 'IDX_Orders_RegionType'";
            if ((int)sqlCommand.ExecuteScalar() == 0)
            {
                sqlCommand.CommandText = "CREATE INDEX IDX_Orders_RegionType ON MarketOrders (RegionId ASC,TypeId ASC)";
                sqlCommand.ExecuteNonQuery();
            }

            // Update MarketOrders
            sqlCommand.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = 'MarketOrders' and COLUMN_NAME = 'LastUpdated'";
            if ((int)sqlCommand.ExecuteScalar() == 0)
            {
                // The column is nullable, so adding it to a table with rows leaves existing orders
                // with no LastUpdated value.
                sqlCommand.CommandText = "ALTER TABLE MarketOrders ADD LastUpdated DATETIME";
                sqlCommand.ExecuteNonQuery();
            }
        }

        // Add MarketOrdersHistory
        sqlCommand.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MarketOrdersHistory'";
        tableCount = (int)sqlCommand.ExecuteScalar();

        if (tableCount != 1)
        {
            // The history table mirrors MarketOrders but adds a required State column and makes
            // IsCorporation NOT NULL. It gets only the issuer and corporation indexes.
            sqlCommand.CommandText = "CREATE TABLE MarketOrdersHistory (OrderId BIGINT NOT NULL,LocationId BIGINT NOT NULL,SystemId INT NOT NULL,RegionId INT NOT NULL,TypeId INT NOT NULL,IsBuyOrder BIT NOT NULL,Issued DATETIME NOT NULL,Duration INT NOT NULL,Range SMALLINT NOT NULL,Price FLOAT NOT NULL,MinVolume INT NOT NULL,VolumeTotal INT NOT NULL,VolumeRemain INT NOT NULL,Escrow FLOAT,IsCorporation BIT NOT NULL,IssuedBy INT,WalletDivision INT,CorporationId INT,State TINYINT NOT NULL,LastUpdated DATETIME,CONSTRAINT PK_OrderHistory_OrderId PRIMARY KEY (OrderId))";
            sqlCommand.ExecuteNonQuery();

            sqlCommand.CommandText = "CREATE INDEX IDX_OrderHistory_IssuedBy ON MarketOrdersHistory(IssuedBy)";
            sqlCommand.ExecuteNonQuery();


            sqlCommand.CommandText = "CREATE INDEX IDX_OrderHistory_CorporationId ON MarketOrdersHistory(CorporationId)";
            sqlCommand.ExecuteNonQuery();
        }
        else
        {
            sqlCommand.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = 'MarketOrdersHistory' and COLUMN_NAME = 'Expired'";
            var test = (int)sqlCommand.ExecuteScalar();
            // An existing history table with an Expired column has that column dropped, and
            // LastUpdated is added if absent, which brings it to the layout created above.
            if (test > 0)
            {
                sqlCommand.CommandText = "ALTER TABLE MarketOrdersHistory DROP COLUMN Expired";
                sqlCommand.ExecuteNonQuery();
            }

            sqlCommand.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = 'MarketOrdersHistory' and COLUMN_NAME = 'LastUpdated'";
            if ((int)sqlCommand.ExecuteScalar() == 0)
            {
                sqlCommand.CommandText = "ALTER TABLE MarketOrdersHistory ADD LastUpdated DATETIME";
                sqlCommand.ExecuteNonQuery();
            }
        }

        // MarketOptions
        sqlCommand.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MarketOptions'";
        tableCount = (int)sqlCommand.ExecuteScalar();

        if (tableCount != 1)
        {
            // MarketOptions is created only when absent, and its columns are not altered
            // afterwards. This column order fixes the ordinals AddMarketOption writes: MarketId 0,
            // DisplayName 1, SystemId 2, RegionId 3, BuyOrders 4, ShowInBuy 5, ShowInSell 6.
            sqlCommand.CommandText = "CREATE TABLE MarketOptions (MarketId BIGINT NOT NULL,DisplayName NVARCHAR(100) NOT NULL,SystemId INT NOT NULL,RegionId INT NOT NULL,BuyOrders BIT NOT NULL,ShowInBuy BIT NOT NULL,ShowInSell BIT NOT NULL,CONSTRAINT PK_MarketOptions PRIMARY KEY (MarketId))";
            sqlCommand.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Seeds ten options, a buy and a sell entry for each of five trade hub stations. The buy
    /// entry's MarketId is the negated station id with BuyOrders true, and the sell entry uses the
    /// plain id with BuyOrders false; a station id of 1000 would give -1000 for Buy and 1000 for
    /// Sell. AddMarketOption skips ids already present, so calling this again adds only missing
    /// entries and does not overwrite stored ones. Each call opens its own connection.
    /// </summary>
    void BuildDefaultMarketOptions()
    {
        // We need a -* entry for every market

        // Jita
        var jitaStation = GetStation(WellKnownLocations.Jita_TradeHub.ToInt());
        // The region id comes from the system model, looked up by the station's SystemId.
        var jitaSystem = CoreState.Get.Business.LookupSystemModel(jitaStation.SystemId);
        // OwnerId is set on this model, but AddMarketOption writes no owner column.
        AddMarketOption(new MarketOptionModel()
        {
            MarketId = -jitaStation.StationId,
            DisplayName = "Jita Buy",
            OwnerId = jitaStation.Owner.GetValueOrDefault(),
            SystemId = jitaStation.SystemId,
            RegionId = jitaSystem.RegionId,
            BuyOrders = true,
            ShowInBuy = true,
            ShowInSell = true
        });

        AddMarketOption(new MarketOptionModel()
        {
            MarketId = jitaStation.StationId,
            DisplayName = "Jita Sell",
            SystemId = jitaStation.SystemId,
            RegionId = jitaSystem.RegionId,
            BuyOrders = false,
            ShowInBuy = true,
            ShowInSell = true
        });

        // Amarr
        var amarrStation = GetStation(WellKnownLocations.Amarr_TradeHub.ToInt());
        var amarrSystem = CoreState.Get.Business.LookupSystemModel(amarrStation.SystemId);
        AddMarketOption(new MarketOptionModel()
        {
            MarketId = -amarrStation.StationId,
            DisplayName = "Amarr Buy",
            SystemId = amarrStation.SystemId,
            RegionId = amarrSystem.RegionId,
            BuyOrders = true,
            ShowInBuy = true,
            ShowInSell = true
        });

        AddMarketOption(new MarketOptionModel()
        {
            MarketId = amarrStation.StationId,
            DisplayName = "Amarr Sell",
            SystemId = amarrStation.SystemId,
            RegionId = amarrSystem.RegionId,
            BuyOrders = false,
            ShowInBuy = true,
            ShowInSell = true
        });

        // Dodixie
        var dodixieStation = GetStation(WellKnownLocations.Dodixie_TradeHub.ToInt());
        var dodixieSystem = CoreState.Get.Business.LookupSystemModel(dodixieStation.SystemId);
        AddMarketOption(new MarketOptionModel()
        {
            MarketId = -dodixieStation.StationId,
            DisplayName = "Dodixie Buy",
            SystemId = dodixieStation.SystemId,
            RegionId = dodixieSystem.RegionId,
            BuyOrders = true,
            ShowInBuy = true,
            ShowInSell = true
        });

        AddMarketOption(new MarketOptionModel()
        {
            MarketId = dodixieStation.StationId,
            DisplayName = "Dodixie Sell",
            SystemId = dodixieStation.SystemId,
            RegionId = dodixieSystem.RegionId,
            BuyOrders = false,
            ShowInBuy = true,
            ShowInSell = true
        });

        // Hek
        var hekStation = GetStation(WellKnownLocations.Hek_TradeHub.ToInt());
        var hekSystem = CoreState.Get.Business.LookupSystemModel(hekStation.SystemId);
        AddMarketOption(new MarketOptionModel()
        {
            MarketId = -hekStation.StationId,
            DisplayName = "Hek Buy",
            SystemId = hekStation.SystemId,
            RegionId = hekSystem.RegionId,
            BuyOrders = true,
            ShowInBuy = true,
            ShowInSell = true
        });

        AddMarketOption(new MarketOptionModel()
        {
            MarketId = hekStation.StationId,
            DisplayName = "Hek Sell",
            SystemId = hekStation.SystemId,
            RegionId = hekSystem.RegionId,
            BuyOrders = false,
            ShowInBuy = true,
            ShowInSell = true
        });

        // Rens
        var rensStation = GetStation(WellKnownLocations.Rens_TradeHub.ToInt());
        var rensSystem = CoreState.Get.Business.LookupSystemModel(rensStation.SystemId);
        AddMarketOption(new MarketOptionModel()
        {
            MarketId = -rensStation.StationId,
            DisplayName = "Rens Buy",
            SystemId = rensStation.SystemId,
            RegionId = rensSystem.RegionId,
            BuyOrders = true,
            ShowInBuy = true,
            ShowInSell = true
        });

        AddMarketOption(new MarketOptionModel()
        {
            MarketId = rensStation.StationId,
            DisplayName = "Rens Sell",
            SystemId = rensStation.SystemId,
            RegionId = rensSystem.RegionId,
            BuyOrders = false,
            ShowInBuy = true,
            ShowInSell = true
        });
    }

    /// <summary>
    /// Inserts one MarketOptions row after seeking the primary key index. If MarketId already
    /// exists, nothing is written and the stored row stays unchanged. A null DisplayName falls back
    /// to FullName.
    /// </summary>
    internal void AddMarketOption(MarketOptionModel model)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var sqlCommand = conn.CreateCommand();
            sqlCommand.CommandType = System.Data.CommandType.TableDirect;
            sqlCommand.CommandText = "MarketOptions";
            sqlCommand.IndexName = "PK_MarketOptions";

            using (var resultset = sqlCommand.ExecuteResultSet(System.Data.SqlServerCe.ResultSetOptions.Updatable))
            {
                // Seek returns false when no row has this key, and that is the only case that
                // inserts.
                if (resultset.Seek(System.Data.SqlServerCe.DbSeekOptions.FirstEqual, model.MarketId) == false)
                {
                    SqlCeUpdatableRecord record = resultset.CreateRecord();
                    record.SetInt64(0, model.MarketId);
                    record.SetString(1, model.DisplayName ?? model.FullName);
                    record.SetInt32(2, model.SystemId);
                    record.SetInt32(3, model.RegionId);
                    record.SetBoolean(4, model.BuyOrders);
                    record.SetBoolean(5, model.ShowInBuy);
                    record.SetBoolean(6, model.ShowInSell);
                    resultset.Insert(record);
                }
            }
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Changes only DisplayName, ShowInBuy and ShowInSell of an existing option; MarketId,
    /// SystemId, RegionId and BuyOrders are not modified. An unknown MarketId leaves the table
    /// untouched.
    /// </summary>
    internal void UpdateMarketOption(MarketOptionModel model)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var sqlCommand = conn.CreateCommand();
            sqlCommand.CommandType = System.Data.CommandType.TableDirect;
            sqlCommand.CommandText = "MarketOptions";
            sqlCommand.IndexName = "PK_MarketOptions";

            using (var resultset = sqlCommand.ExecuteResultSet(System.Data.SqlServerCe.ResultSetOptions.Updatable))
            {
                // Seek positions the result set on the match, but Read must follow before the
                // current row can be set and updated. The && stops anything from being written
                // when the seek finds no row.
                if (resultset.Seek(System.Data.SqlServerCe.DbSeekOptions.FirstEqual, model.MarketId) == true &&
                    resultset.Read() == true)
                {
                    resultset.SetString(1, model.DisplayName);
                    resultset.SetBoolean(5, model.ShowInBuy);
                    resultset.SetBoolean(6, model.ShowInSell);
                    resultset.Update();
                }
            }
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Deletes the option with this exact id, and a missing id does nothing. Buy and sell sides
    /// have opposite-signed ids, so removing one leaves the other.
    /// </summary>
    internal void RemoveMarketOption(long marketId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();
            var sqlCommand = conn.CreateCommand();
            sqlCommand.CommandType = System.Data.CommandType.TableDirect;
            sqlCommand.CommandText = "MarketOptions";
            sqlCommand.IndexName = "PK_MarketOptions";

            using (var resultset = sqlCommand.ExecuteResultSet(System.Data.SqlServerCe.ResultSetOptions.Updatable))
            {
                if (resultset.Seek(System.Data.SqlServerCe.DbSeekOptions.FirstEqual, marketId) == true &&
                    resultset.Read() == true)
                {
                    resultset.Delete();
                }
            }
        }
        finally
        {
            conn.Close();
        }
    }
}
