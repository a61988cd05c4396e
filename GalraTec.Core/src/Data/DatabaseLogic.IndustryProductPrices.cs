/*
 * Reads and writes the local SQL Server Compact database behind the industry features: blueprint
 * activity times, packaged volumes of types, and market price summaries per trade hub. Every
 * method except ImportActivity opens its own connection, queries the IndustryActivityProducts,
 * IndustryActivityMaterials, Types and MarketOrders tables, and builds lists or dictionaries keyed
 * by type id. The price methods run a buy query (highest buy order) and then a sell query (lowest
 * sell order) on one command. They merge both results into one model per type, so a type can carry
 * both prices. The two write paths use updatable result sets with index seeks instead of SQL
 * UPDATE statements.
 */
using System.Data;
using System.Data.SqlServerCe;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    /// <summary>
    /// Upserts one activity time into a result set the caller supplies. The set must be updatable
    /// and positioned on an index whose key is blueprint id then activity id, because Seek is given
    /// those two values in that order. Columns are used by position: 0 is blueprint id, 1 is
    /// activity id, 2 is time.
    /// </summary>
    private void ImportActivity(SqlCeResultSet rs, int blueprintId, byte activityId, int time)
    {
		//Lets see if we find this blueprint in the db, if so update the value instead.
		if (rs.Seek(DbSeekOptions.FirstEqual, blueprintId, activityId) && rs.Read())
		{
			// Seek only positions the cursor, and Read loads that row, so SetInt32 and Update here
			// act on the matched row. Only the time changes, and the key columns stay as found.
			rs.SetInt32(2, time);
			rs.Update();
		}
		else
		{
			// No row matched the key pair, so a new record is built with all three columns and
			// inserted.
			var record = rs.CreateRecord();
			record.SetInt32(0, blueprintId);
			record.SetByte(1, activityId);
			record.SetInt32(2, time);
			rs.Insert(record);
		}
	}

    /// <summary>
    /// Returns published type ids that appear as an industry product or material but have no
    /// packaged volume. Because the filter requires T.Published = 1, ids with no matching Types row
    /// drop out despite the left join. The list is empty when nothing is missing.
    /// </summary>
    internal List<int> GetIndustryTypesWithMissingPackagedVolume()
    {
	    var typeIdColumnOrdinal = 0;

        using var cn = new SqlCeConnection(_connectionString);

        cn.Open();

        using var cmd = cn.CreateCommand();

        // First get all TypeId's that are used in IndustryActivityProducts and IndustryActivityMaterials and don't have a packagedvolume
        cmd.CommandText =
            "Select A.ProductId from (select distinct ProductId from IndustryActivityProducts union select distinct MaterialId from IndustryActivityMaterials) A left join Types T on T.TypeId = A.ProductId where T.PackagedVolume is null and T.Published = 1";

        // The union in the query already removes duplicates between products and materials, so
        // each id is added once unless Types holds the same TypeId twice.
        var typeIds = new List<int>();

        using (var r = cmd.ExecuteReader())
        {
            while (r.Read())
            {
                var typeId = r.GetInt32(typeIdColumnOrdinal);
                typeIds.Add(typeId);
            }
        }

        return typeIds;
    }

    /// <summary>
    /// Maps every industry product or material id to its packaged volume. The value is null when
    /// the type has no volume, or when the id has no row in Types at all, because of the left join.
    /// </summary>
    internal Dictionary<int, float?> GetPackagedVolumesForIndustryItems()
    {
        var typeIdColumnOrdinal = 0;
	    var packagedVolumeColumnOrdinal = 1;
	    
	    using var cn = new SqlCeConnection(_connectionString);

        var resultDict = new Dictionary<int, float?>();
	    
	    cn.Open();

        using var cmd = cn.CreateCommand();

        // Get the packaged volume for all TypeId's in IndustryActivityProducts and IndustryActivityMaterials
        cmd.CommandText =
            "Select A.ProductId, T.PackagedVolume from (select distinct ProductId from IndustryActivityProducts union select distinct MaterialId from IndustryActivityMaterials) A left join Types T on T.TypeId = A.ProductId";

        try
        {
            using var read = cmd.ExecuteReader();

            while (read.Read())
            {
                var typeId = read.GetInt32(typeIdColumnOrdinal);
                var packagedVolume = read.GetNullableFloat(packagedVolumeColumnOrdinal);

                // Dictionary.Add throws on a repeated key. This relies on the union giving
                // distinct ids and on each id matching at most one Types row.
                resultDict.Add(typeId, packagedVolume);
            }
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            cn.Close();
        }
        
        return resultDict;
    }
    
    /// <summary>
    /// Unlike GetPackagedVolumesForIndustryItems, this covers all types, not just industry ones,
    /// and holds only types whose volume is set. The where clause is what makes the non-nullable
    /// GetFloat read valid.
    /// </summary>
    internal Dictionary<int, float> GetAllPackagedVolumes()
    {
	    var typeIdColumnOrdinal = 0;
	    var packagedVolumeColumnOrdinal = 1;
	    
	    using var cn = new SqlCeConnection(_connectionString);

	    var resultDict = new Dictionary<int, float>();

        cn.Open();

        using var cmd = cn.CreateCommand();

        cmd.CommandText = "Select T.TypeId, T.PackagedVolume from Types T where T.PackagedVolume is not null";


        try
        {
            using var read = cmd.ExecuteReader();

            while (read.Read())
            {
                var typeId = read.GetInt32(typeIdColumnOrdinal);
                var packagedVolume = read.GetFloat(packagedVolumeColumnOrdinal);

                resultDict.Add(typeId, packagedVolume);
            }
        }
        catch (Exception)
        {
            throw;
        }
        finally
        {
            cn.Close();
        }
        
        return resultDict;
    }

    internal void SetPackagedVolumes(Dictionary<int, float> list)
    {
	    // PackagedVolume is written by position in the Types table, so this ordinal must track the
	    // table's column order.
	    const int packagedVolumeColumnOrdinal = 10;
	    
	    using var cn = new SqlCeConnection(_connectionString);

        cn.Open();

        using var cmd = cn.CreateCommand();

        // TableDirect with IndexName opens the Types table itself through its primary key index,
        // which is what lets Seek find a row by TypeId.
        cmd.CommandType = CommandType.TableDirect;
        cmd.CommandText = "Types";
        cmd.IndexName = "PK_TypeId";

        using var r = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
        {
            foreach (var res in list)
            {
                // Ids with no Types row are skipped silently. An empty dictionary writes nothing.
                // Each matched row is updated on its own, with no transaction around the loop.
                if (r.Seek(DbSeekOptions.FirstEqual, res.Key) && r.Read())
                {
                    r.SetFloat(packagedVolumeColumnOrdinal, res.Value);

                    r.Update();
                }
            }
        }
    }

    /// <summary>
    /// Builds buy and sell prices for every type with orders at the given location. For example,
    /// buy orders at 90 and 95 and sell orders at 100 and 110 give BuyPrice 95 and SellPrice 100. A
    /// type with only sell orders gets an entry whose BuyPrice is never set.
    /// </summary>
    internal Dictionary<int, PriceModel> GetAllMarketPrices(long tradeHubId)
    {
	    var typeIdColumnOrdinal = 0;
	    var sellPriceColumnOrdinal = 1;

	   var resultDict = new Dictionary<int, PriceModel>();
	   
	   using var cn = new SqlCeConnection(_connectionString);

	   try
	   {
		   cn.Open();

		   using var cmd = cn.CreateCommand();

		   // Highest price among buy orders per type at this location. Only types that have at
		   // least one buy order return a row.
		   cmd.CommandText = "Select TypeId, Max(Price) Buy " +
		                     "from MarketOrders " +
		                     "where LocationId = @locationId and IsBuyOrder = 1 " +
		                     "group by TypeId";

		   cmd.Parameters.AddWithValue("@locationId", tradeHubId);
	   
		   using (var r = cmd.ExecuteReader())
		   {
			   while (r.Read())
			   {
				   var pm = new PriceModel
				   {
					   TypeId = r.GetInt32(typeIdColumnOrdinal),
					   LocationId = tradeHubId,
					   BuyPrice = r.GetNullableDouble(sellPriceColumnOrdinal)
				   };
			   
				   resultDict.Add(pm.TypeId, pm);
			   }
		   }

		   // The command is reused: changing CommandText keeps the @locationId parameter added
		   // above, so the sell query runs against the same location.
		   cmd.CommandText = "Select TypeId, Min(Price) Sell " +
		                     "from MarketOrders " +
		                     "where LocationId = @locationId and IsBuyOrder = 0 " +
		                     "group by TypeId";

		   using (var r = cmd.ExecuteReader())
		   {
			   while (r.Read())
			   {
				   var typeId = r.GetInt32(typeIdColumnOrdinal);

				   // Types seen only in the sell query get a fresh model here, so the result is
				   // the union of both queries.
				   if (!resultDict.TryGetValue(typeId, out var pm))
				   {
					   pm = new PriceModel {TypeId = typeId, LocationId = tradeHubId};

					   resultDict.Add(typeId, pm);
				   }

				   pm.SellPrice = r.GetNullableDouble(sellPriceColumnOrdinal);
			   }
		   }
	   }
	   catch (Exception)
	   {
		   throw;
	   }
	   finally
	   {
		   cn.Close();
	   }

	   return resultDict;
    }

    /// <summary>
    /// Same buy-then-sell merge as GetAllMarketPrices, but driven by the set of industry product
    /// and material ids instead of by the orders. The left join plus group by yields one row per
    /// industry type even with no orders, and its aggregate is then null. So every industry type
    /// gets an entry, and its price is null when there are no matching orders.
    /// </summary>
    internal Dictionary<int, PriceModel> GetHubPricesForIndustryProducts(long tradeHubId)
    {
	    var hubIdColumnOrdinal = 0;
	    var sellPriceColumnOrdinal = 1;
	    var buyPriceColumnOrdinal = 1;

	    var resultDict = new Dictionary<int, PriceModel>();
	   
	    using var cn = new SqlCeConnection(_connectionString);

	    try
	    {
		    cn.Open();

		    using var cmd = cn.CreateCommand();

			// Each column ordinal constant is 1 because each query returns only the id and one
			// aggregated price.
			cmd.CommandText = "Select A.ProductId, Max(B.Price) Buy "+
			                  "from (select distinct ProductId from IndustryActivityProducts union select distinct MaterialId from IndustryActivityMaterials) A " + 
			                  "left join MarketOrders B " +
			                  "on B.TypeId = A.ProductId and B.LocationId = @locationId and B.IsBuyOrder = 1 " +
			                  "group by A.ProductId";

			cmd.Parameters.AddWithValue("@locationId", tradeHubId);
		   
			using (var r = cmd.ExecuteReader())
			{
			    while (r.Read())
			    {
				    var pm = new PriceModel
				    {
					    TypeId = r.GetInt32(hubIdColumnOrdinal),
					    LocationId = tradeHubId,
					    BuyPrice = r.GetNullableDouble(buyPriceColumnOrdinal)
				    };
			   
				    resultDict.Add(pm.TypeId, pm);
			    }
			}

			// Reuses the @locationId parameter already on the command, so no new parameter is
			// added for the sell pass.
			cmd.CommandText = "Select A.ProductId, Min(S.Price) Sell " +
			                  "from (select distinct ProductId from IndustryActivityProducts union select distinct MaterialId from IndustryActivityMaterials) A " +
			                  "left join MarketOrders S " +
			                  "on S.TypeId = A.ProductId and S.LocationId = @locationId and S.IsBuyOrder = 0 " +
			                  "group by A.ProductId";

		    using (var r = cmd.ExecuteReader())
		    {
			    while (r.Read())
			    {
				    var typeId = r.GetInt32(hubIdColumnOrdinal);

				    if (!resultDict.TryGetValue(typeId, out var pm))
				    {
					    pm = new PriceModel {TypeId = typeId, LocationId = tradeHubId};

					    resultDict.Add(typeId, pm);
				    }

				    pm.SellPrice = r.GetNullableDouble(sellPriceColumnOrdinal);
			    }
		    }
	    }
	    catch (Exception)
	    {
		    throw;
	    }
	    finally
	    {
		    cn.Close();
	    }

	    return resultDict;
    }

    /// <summary>
    /// Same logic as GetHubPricesForIndustryProducts(long), with the location fixed to the value in
    /// jitaTradeHubId, which is also stored as LocationId on each model.
    /// </summary>
    internal Dictionary<int, PriceModel> GetJitaPricesForIndustryProducts()
    {
	    const int hubIdColumnOrdinal = 0;
	    const int sellPriceColumnOrdinal = 1;
	    const int buyPriceColumnOrdinal = 1;

	    var resultDict = new Dictionary<int, PriceModel>();
	   
	    using var cn = new SqlCeConnection(_connectionString);

	    try
	    {
		    cn.Open();

		    using var cmd = cn.CreateCommand();
			cmd.CommandText = "Select A.ProductId, Max(JB.Price) Buy "+
			                  "from (select distinct ProductId from IndustryActivityProducts union select distinct MaterialId from IndustryActivityMaterials) A " + 
			                  "left join MarketOrders JB " +
			                  "on JB.TypeId = A.ProductId and JB.LocationId = @locationId and JB.IsBuyOrder = 1 " +
			                  "group by A.ProductId";

			int jitaTradeHubId = 60003760;

		    cmd.Parameters.AddWithValue("@locationId", jitaTradeHubId);
		   
			using (var r = cmd.ExecuteReader())
			{
			    while (r.Read())
			    {
				    var pm = new PriceModel
				    {
					    TypeId = r.GetInt32(hubIdColumnOrdinal),
					    LocationId = jitaTradeHubId,
					    BuyPrice = r.GetNullableDouble(buyPriceColumnOrdinal)
				    };
			   
				    resultDict.Add(pm.TypeId, pm);
			    }
			}

			cmd.CommandText = "Select A.ProductId, Min(JB.Price) Sell " +
			                  "from (select distinct ProductId from IndustryActivityProducts union select distinct MaterialId from IndustryActivityMaterials) A " +
			                  "left join MarketOrders JB " +
			                  "on JB.TypeId = A.ProductId and JB.LocationId = @locationId and JB.IsBuyOrder = 0 " +
			                  "group by A.ProductId";

		    using (var r = cmd.ExecuteReader())
		    {
			    while (r.Read())
			    {
				    var typeId = r.GetInt32(hubIdColumnOrdinal);

				    if (!resultDict.TryGetValue(typeId, out var pm))
				    {
					    pm = new PriceModel {TypeId = typeId, LocationId = jitaTradeHubId};

					    resultDict.Add(typeId, pm);
				    }

				    pm.SellPrice = r.GetNullableDouble(sellPriceColumnOrdinal);
			    }
		    }
	    }
	    catch (Exception)
	    {
		    throw;
	    }
	    finally
	    {
		    cn.Close();
	    }

	    return resultDict;
    }

    internal Dictionary<int, HubPriceModel> GetHubPricesForIndustryProducts()
    {
	    const int hubIdColumnOrdinal = 0;
	    const int sellPriceColumnOrdinal = 1;
	    const int buyPriceColumnOrdinal = 1;

	    var resultDict = new Dictionary<int, HubPriceModel>();
	   
	    using var cn = new SqlCeConnection(_connectionString);

	    try
	    {
		    cn.Open();

		    using var cmd = cn.CreateCommand();
			cmd.CommandText = "Select A.ProductId, Max(JB.Price) Buy "+
			                  "from (select distinct ProductId from IndustryActivityProducts union select distinct MaterialId from IndustryActivityMaterials) A " + 
			                  "left join MarketOrders JB " +
			                  "on JB.TypeId = A.ProductId and JB.LocationId = @locationId and JB.IsBuyOrder = 1 " +
			                  "group by A.ProductId";

		    cmd.Parameters.AddWithValue("@locationId", WellKnownLocations.Jita_TradeHub);
		   
			using (var r = cmd.ExecuteReader())
			{
			    while (r.Read())
			    {
				    var pm = new HubPriceModel
				    {
					    TypeId = r.GetInt32(hubIdColumnOrdinal),
					    JitaBuy = r.GetNullableDouble(buyPriceColumnOrdinal)
				    };
			   
				    resultDict.Add(pm.TypeId, pm);
			    }
			}
			
			// Only the parameter value changes, and CommandText is unchanged, so this second pass
			// repeats the max-buy query for the Amarr hub and stores it in DomianRegionBuy.
			cmd.Parameters["@locationId"].Value = WellKnownLocations.Amarr_TradeHub;

			using (var r = cmd.ExecuteReader())
			{
				while (r.Read())
				{					
					var typeId = r.GetInt32(hubIdColumnOrdinal);
					
					if (!resultDict.TryGetValue(typeId, out var pm))
					{
						pm = new HubPriceModel {TypeId = typeId};

						resultDict.Add(typeId, pm);
					}

					pm.DomianRegionBuy = r.GetNullableDouble(buyPriceColumnOrdinal);
				}
			}
			
			// Switching to the min-sell query keeps the existing @locationId parameter. Its value
			// is reset to the Jita hub right below, because it still holds the Amarr value from
			// the last buy pass.
			cmd.CommandText = "Select A.ProductId, Min(M.Price) Sell " +
			                  "from (select distinct ProductId from IndustryActivityProducts union select distinct MaterialId from IndustryActivityMaterials) A " +
			                  "left join MarketOrders M " +
			                  "on M.TypeId = A.ProductId and M.LocationId = @locationId and M.IsBuyOrder = 0 " +
			                  "group by A.ProductId";

			cmd.Parameters["@locationId"].Value = WellKnownLocations.Jita_TradeHub;
		    
			using (var r = cmd.ExecuteReader())
		    {
			    while (r.Read())
			    {
				    var typeId = r.GetInt32(hubIdColumnOrdinal);

				    if (!resultDict.TryGetValue(typeId, out var pm))
				    {
					    pm = new HubPriceModel {TypeId = typeId};

					    resultDict.Add(typeId, pm);
				    }

				    pm.JitaSell = r.GetNullableDouble(sellPriceColumnOrdinal);
			    }
		    }
			
			cmd.Parameters["@locationId"].Value = WellKnownLocations.Amarr_TradeHub;

			using (var r = cmd.ExecuteReader())
			{
				while (r.Read())
				{
					var typeId = r.GetInt32(hubIdColumnOrdinal);

					if (!resultDict.TryGetValue(typeId, out var pm))
					{
						pm = new HubPriceModel {TypeId = typeId};

						resultDict.Add(typeId, pm);
					}

					pm.AmarrSell = r.GetNullableDouble(sellPriceColumnOrdinal);
				}
			}
			
			cmd.Parameters["@locationId"].Value = WellKnownLocations.Dodixie_TradeHub;

			using (var r = cmd.ExecuteReader())
			{
				while (r.Read())
				{
					var typeId = r.GetInt32(hubIdColumnOrdinal);

					if (!resultDict.TryGetValue(typeId, out var pm))
					{
						pm = new HubPriceModel { TypeId = typeId };

						resultDict.Add(typeId, pm);
					}

					pm.DodiSell = r.GetNullableDouble(sellPriceColumnOrdinal);
				}
			}
			
			cmd.Parameters["@locationId"].Value = WellKnownLocations.Hek_TradeHub;

			using (var r = cmd.ExecuteReader())
			{
				while (r.Read())
				{
					var typeId = r.GetInt32(hubIdColumnOrdinal);

					if (!resultDict.TryGetValue(typeId, out var pm))
					{
						pm = new HubPriceModel { TypeId = typeId };

						resultDict.Add(typeId, pm);
					}

					pm.HekSell = r.GetNullableDouble(sellPriceColumnOrdinal);
				}
			}
			
			cmd.Parameters["@locationId"].Value = WellKnownLocations.Rens_TradeHub;

			using (var r = cmd.ExecuteReader())
			{
				while (r.Read())
				{
					var typeId = r.GetInt32(hubIdColumnOrdinal);

					if (!resultDict.TryGetValue(typeId, out var pm))
					{
						pm = new HubPriceModel { TypeId = typeId };

						resultDict.Add(typeId, pm);
					}

					pm.RensSell = r.GetNullableDouble(sellPriceColumnOrdinal);
				}
			}
	    }
	    catch (Exception)
	    {
		    throw;
	    }
	    finally
	    {
		    cn.Close();
	    }

	    return resultDict;
    }
    
    /// <summary>
    /// Lists distinct blueprint and product pairs where both the product and the blueprint are
    /// published types. The where clause on T and T2 turns the left joins into a filter, dropping
    /// pairs with no Types row. Distinct collapses a pair that appears in more than one activity.
    /// </summary>
    internal List<IndustryProductModel> GetIndustryProducts()
    {
	    const int blueprintColumnOrdinal = 0;
		const int productColumnOrdinal = 1;
		const int nameColumnOrdinal = 2;
		const int marketColumnOrdinal = 3;
		
		using var cn = new SqlCeConnection(_connectionString);

        cn.Open();

        using var cmd = cn.CreateCommand();

        cmd.CommandText = "select distinct P.BlueprintId, P.ProductId, T.TypeName, T.MarketGroupId " +
                          "from IndustryActivityProducts P " +
                          "left join Types T on T.TypeId = P.ProductId " +
                          "left join Types T2 on T2.TypeId = P.BlueprintId " +
                          "where T.Published = 1 and T2.Published = 1";

        // The list is returned from inside the using block, so the reader, command and connection
        // are disposed as the method exits.
        using (var r = cmd.ExecuteReader())
        {
	        var list = new List<IndustryProductModel>();
	        
	        while (r.Read())
            {
                var model = new IndustryProductModel
                {
	               BlueprintId = r.GetInt32(blueprintColumnOrdinal),
	               ProductId = r.GetInt32(productColumnOrdinal),
                   ProductName = r.GetNullableString(nameColumnOrdinal),
                   MarketGroupId = r.GetNullableInt(marketColumnOrdinal)
                };

	            list.Add(model);
            }

	        return list;
        }
    }
	
    /// <summary>
    /// Mirror of GetIndustryProducts for materials. The same IndustryProductModel is reused, with
    /// ProductId holding the material id and ProductName holding the material's type name.
    /// </summary>
    internal List<IndustryProductModel> GetIndustryMaterials()
    {
	    const int blueprintColumnOrdinal = 0;
	    const int productColumnOrdinal = 1;
	    const int nameColumnOrdinal = 2;
	    const int marketColumnOrdinal = 3;

        using var cn = new SqlCeConnection(_connectionString);

        cn.Open();

        using var cmd = cn.CreateCommand();

        // A material used by several activities of one blueprint gives one row, because distinct
        // applies to the blueprint and material pair.
        cmd.CommandText = "select distinct P.BlueprintId, P.MaterialId, T.TypeName, T.MarketGroupId " +
                          "from IndustryActivityMaterials P " +
                          "left join Types T on T.TypeId = P.MaterialId " +
                          "left join Types T2 on T2.TypeId = P.BlueprintId " +
                          "where T.Published = 1 and T2.Published = 1";

        using (var r = cmd.ExecuteReader())
        {
	        var list = new List<IndustryProductModel>();
	        
	        while (r.Read())
            {
                var model = new IndustryProductModel
                {
	               BlueprintId = r.GetInt32(blueprintColumnOrdinal),
	               ProductId = r.GetInt32(productColumnOrdinal),
                   ProductName = r.GetNullableString(nameColumnOrdinal),
                   MarketGroupId = r.GetNullableInt(marketColumnOrdinal)
                };

	            list.Add(model);
            }

	        return list;
        }
    }
}
