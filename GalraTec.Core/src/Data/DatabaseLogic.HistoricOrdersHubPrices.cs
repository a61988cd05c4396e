/*
 * Keeps a local SQL Server Compact store of market orders. Two methods copy fetched character or
 * corporation orders into the MarketOrdersHistory table, four gather hub prices per item type for
 * the types a character or corporation trades, and three read current MarketOrders rows for one
 * type with display names joined in. Each method opens and closes its own connection from
 * _connectionString, so calls share no state beyond the database. The history writers use
 * table-direct access with index seeks instead of SQL text, while the readers run parameterised
 * queries. The hub-price readers fill one HubPriceModel per TypeId in several passes, and the
 * first pass must create every entry.
 */
using EsiSharp;
using GalraTec.Core.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using GalraTec.Core.Subscription;

namespace GalraTec.Core.Data
{
	internal partial class DatabaseLogic
	{
		/// <summary>
		/// Adds to MarketOrdersHistory each order not already stored there under its OrderId;
		/// orders that already have a row are left untouched, not refreshed. The input must not
		/// repeat an OrderId, since Dictionary.Add throws on a duplicate key.
		/// </summary>
		internal void UpdateCharacterHistoricOrders(List<MarketOrder> orders, int characterId, DateTime lastUpdated)
		{
			// Keyed by OrderId so the seek loop below can drop orders that already have a history
			// row.
			var inOrders = new Dictionary<long, MarketOrder>();
			// For the IvyTrader and IvyExecutive editions only orders whose IsCorporation is
			// explicitly false are kept; a null or true flag drops the order. Every other edition
			// keeps all orders.
			if (CoreState.Get.IsEdition(GalraTecEditions.IvyTrader) || CoreState.Get.IsEdition(GalraTecEditions.IvyExecutive))
			{
				foreach (var order in orders)
				{
					if (order.IsCorporation.HasValue)
					{
						if (order.IsCorporation.Value == false)
							inOrders.Add(order.OrderId, order);
					}
				}
			}
			else
			{
				foreach (var order in orders)
				{
					inOrders.Add(order.OrderId, order);
				}
			}
			

			using (var conn = new SqlCeConnection(_connectionString))
			{
				conn.Open();

				var cmd = conn.CreateCommand();
				// TableDirect opens the table itself, and with IndexName set, Seek can search the
				// primary-key index by order id without any SQL text.
				cmd.CommandType = System.Data.CommandType.TableDirect;
				cmd.CommandText = "MarketOrdersHistory";
				cmd.IndexName = "PK_OrderHistory_OrderId";
				// This one result set serves both the existence checks and the inserts that
				// follow.
				using (var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
				{
					//Check for exiting order
					foreach (var item in inOrders.Values.ToList())
					{
						// FirstEqual returns false when no row has this OrderId; on a match, Read
						// loads the positioned row.
						if (resultSet.Seek(DbSeekOptions.FirstEqual, item.OrderId))
						{
							if (resultSet.Read())
							{
								// Removing works here because the loop walks a ToList copy of the
								// values rather than the dictionary itself.
								inOrders.Remove(item.OrderId);
							}
						}
					}
					// Whatever is left in inOrders had no history row, so each becomes a new
					// record.
					foreach (var inOrder in inOrders.Values)
					{
						// Ordinals follow the MarketOrdersHistory column order; columns 16 and 17
						// are not set for character orders.
						var rec = resultSet.CreateRecord();
						rec.SetInt64(0, inOrder.OrderId);
						rec.SetInt64(1, inOrder.LocationId);
						// These .Value reads need SystemId, RegionId, IsBuyOrder, MinVolume,
						// IsCorporation and State to have values; a null one throws
						// InvalidOperationException and ends the insert loop.
						rec.SetInt32(2, inOrder.SystemId.Value);
						rec.SetInt32(3, inOrder.RegionId.Value);
						rec.SetInt32(4, inOrder.TypeId);
						rec.SetBoolean(5, inOrder.IsBuyOrder.Value);
						rec.SetDateTime(6, inOrder.Issued);
						rec.SetInt32(7, inOrder.Duration);
						rec.SetInt16(8, (short)inOrder.Range);
						rec.SetDouble(9, inOrder.Price);
						rec.SetInt32(10, inOrder.MinVolume.Value);
						rec.SetInt32(11, inOrder.VolumeTotal);
						rec.SetInt32(12, inOrder.VolumeRemain);
						rec.SetValue(13, inOrder.Escrow.OrDbNull());
						rec.SetBoolean(14, inOrder.IsCorporation.Value);
						rec.SetInt32(15, characterId);
						// State is stored as a byte at 18, while Range at 8 is stored as a short.
						rec.SetByte(18, (byte)inOrder.State.Value);
						// Every row inserted by one call gets the same lastUpdated stamp.
						rec.SetDateTime(19, lastUpdated);
						resultSet.Insert(rec);
					}
				}
				conn.Close();
			}
		}

		/// <summary>
		/// Corporate counterpart: all orders are kept regardless of edition. An order already in
		/// history gets its wallet division and corporation id rewritten, and new orders are
		/// inserted with the corporation columns filled.
		/// </summary>
		internal void UpdateCorpHistoricOrders(List<MarketOrder> orders, int corporationId, DateTime lastUpdated)
		{
			var inOrders = new Dictionary<long, MarketOrder>();
			foreach (var order in orders)
			{
				inOrders.Add(order.OrderId, order);
			}

			using (var conn = new SqlCeConnection(_connectionString))
			{
				conn.Open();

				var cmd = conn.CreateCommand();
				cmd.CommandType = System.Data.CommandType.TableDirect;
				cmd.CommandText = "MarketOrdersHistory";
				cmd.IndexName = "PK_OrderHistory_OrderId";
				using (var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
				{
					//Check for exiting order
					foreach (var item in inOrders.Values.ToList())
					{
						if (resultSet.Seek(DbSeekOptions.FirstEqual, item.OrderId))
						{
							if (resultSet.Read())
							{
								// Writes columns 16 and 17 of the positioned row and saves it with
								// Update; WalletDivision must have a value or .Value throws.
								resultSet.SetInt32(16, item.WalletDivision.Value);
								resultSet.SetInt32(17, corporationId);
								resultSet.Update();
								inOrders.Remove(item.OrderId);
							}
						}
					}
					foreach (var inOrder in inOrders.Values)
					{
						var rec = resultSet.CreateRecord();
						rec.SetInt64(0, inOrder.OrderId);
						rec.SetInt64(1, inOrder.LocationId);
						rec.SetInt32(2, inOrder.SystemId.Value);
						rec.SetInt32(3, inOrder.RegionId.Value);
						rec.SetInt32(4, inOrder.TypeId);
						rec.SetBoolean(5, inOrder.IsBuyOrder.Value);
						rec.SetDateTime(6, inOrder.Issued);
						rec.SetInt32(7, inOrder.Duration);
						rec.SetInt16(8, (short)inOrder.Range);
						rec.SetDouble(9, inOrder.Price);
						rec.SetInt32(10, inOrder.MinVolume.Value);
						rec.SetInt32(11, inOrder.VolumeTotal);
						rec.SetInt32(12, inOrder.VolumeRemain);
						rec.SetValue(13, inOrder.Escrow.OrDbNull());
						// IsCorporation is written as true whatever the order's own flag says, and
						// column 15 takes the order's IssuedBy instead of a passed character id.
						rec.SetBoolean(14, true);
						rec.SetInt32(15, inOrder.IssuedBy.Value);
						rec.SetInt32(16, inOrder.WalletDivision.Value);
						rec.SetInt32(17, corporationId);
						rec.SetByte(18, (byte)inOrder.State.Value);
						rec.SetDateTime(19, lastUpdated);
						resultSet.Insert(rec);
					}
				}
				conn.Close();
			}
		}
		/// <summary>
		/// Returns, for each TypeId among the character's orders in MarketOrders, the highest buy
		/// and lowest sell price at the location used for the Jita columns, plus lowest sell prices
		/// for the HekSell, DodiSell and AmarrSell columns.
		/// </summary>
		internal Dictionary<int, HubPriceModel> GetHubPricesForCharacterOrders(int characterId )
		{
			using (var conn = new SqlCeConnection(_connectionString))
			{
				try
				{
					conn.Open();

					var cmd = conn.CreateCommand();
					// Each left join matches every hub order of the same type, so a type with 2
					// own orders, 3 hub buys and 4 hub sells yields 2×3×4 = 24 rows. MAX and MIN
					// ignore the repeats, and a type with no hub order of a kind gets NULL, which
					// is read back as a null price.
					cmd.CommandText = "Select A.TypeId, Max(JB.Price) JitaBuy, Min(JS.Price) JitaSell " +
									  "from MarketOrders A " +
									  "left join MarketOrders JB on JB.TypeId = A.TypeId and JB.LocationId = 60003760 and JB.IsBuyOrder = 1 " +
									  "left join MarketOrders JS on JS.TypeId = A.TypeId and JS.LocationId = 60003760 and JS.IsBuyOrder = 0 " +
									  "Where A.IssuedBy = @charId " +
									  "group by A.TypeId";
					// The parameter stays on the command and is reused by the two later queries,
					// which change only CommandText.
					cmd.Parameters.AddWithValue("@charId", characterId);

					var result = new Dictionary<int, HubPriceModel>();

					using (var reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							var newModel = new HubPriceModel();
							newModel.TypeId = reader.GetInt32(0);
							newModel.JitaBuy = reader.GetNullableDouble(1);
							newModel.JitaSell = reader.GetNullableDouble(2);
							// The group by yields each TypeId once, so Add meets no duplicate.
							result.Add(newModel.TypeId, newModel);
						}
					}


					// Uses the same WHERE and grouping as the first query, so it returns the same
					// TypeIds and the lookups below find entries created above.
					cmd.CommandText = "Select A.TypeId, Min(HS.Price) HekSell, Min(DS.Price) DodiSell " +
									  "from MarketOrders A " +
									  "left join MarketOrders HS on HS.TypeId = A.TypeId and HS.LocationId = 60005686 and HS.IsBuyOrder = 0 " +
									  "left join MarketOrders DS on DS.TypeId = A.TypeId and DS.LocationId = 60011866 and DS.IsBuyOrder = 0 " +
									  "Where A.IssuedBy = @charId " +
									  "group by A.TypeId";


					using (var reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							var typeId = reader.GetInt32(0);
							// The indexer throws KeyNotFoundException for a type the first pass
							// did not create, so this pass must run after it.
							var model = result[typeId];
							model.HekSell = reader.GetNullableDouble(1);
							model.DodiSell = reader.GetNullableDouble(2);
						}
					}

					// AmarrSell is fetched in its own third pass against the same type set.
					cmd.CommandText = "Select A.TypeId, Min(AmS.Price) AmarrSell " +
									  "from MarketOrders A " +
									  "left join MarketOrders AmS on AmS.TypeId = A.TypeId and AmS.LocationId = 60008494 and AmS.IsBuyOrder = 0 " +
									  "Where A.IssuedBy = @charId " +
									  "group by A.TypeId";
					using (var reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							var typeId = reader.GetInt32(0);
							var model = result[typeId];
							model.AmarrSell = reader.GetNullableDouble(1);
						}
					}
					return result;
				}
				catch (Exception)
				{
					// Rethrows the exception unchanged; the finally block still closes the
					// connection.
					throw;
				}
				finally
				{
					conn.Close();
				}
			}
		}
		/// <summary>
		/// Selects own orders by CorporationId and fills only JitaBuy and JitaSell; HekSell,
		/// DodiSell and AmarrSell keep whatever a new HubPriceModel holds.
		/// </summary>
		internal Dictionary<int, HubPriceModel> GetHubPricesForCorpOrders(int corpId)
		{
			using (var conn = new SqlCeConnection(_connectionString))
			{
				try
				{
					conn.Open();

					var cmd = conn.CreateCommand();
					cmd.CommandText = "Select A.TypeId, Max(JB.Price) JitaBuy, Min(JS.Price) JitaSell " +
									  "from MarketOrders A " +
									  "left join MarketOrders JB on JB.TypeId = A.TypeId and JB.LocationId = 60003760 and JB.IsBuyOrder = 1 " +
									  "left join MarketOrders JS on JS.TypeId = A.TypeId and JS.LocationId = 60003760 and JS.IsBuyOrder = 0 " +
									  "Where A.CorporationId = @corpId " +
									  "group by A.TypeId";
					cmd.Parameters.AddWithValue("@corpId", corpId);

					var result = new Dictionary<int, HubPriceModel>();

					using (var reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							var newModel = new HubPriceModel();
							newModel.TypeId = reader.GetInt32(0);
							newModel.JitaBuy = reader.GetNullableDouble(1);
							newModel.JitaSell = reader.GetNullableDouble(2);
							result.Add(newModel.TypeId, newModel);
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
		}
		
		/// <summary>
		/// Same three passes as GetHubPricesForCharacterOrders, but the character's types come from
		/// MarketOrdersHistory, while prices still come from live MarketOrders rows. A traded type
		/// with no live hub orders therefore gets null prices.
		/// </summary>
		internal Dictionary<int, HubPriceModel> GetHubPricesForHistoricCharOrders(int characterId)
		{
			using (var conn = new SqlCeConnection(_connectionString))
			{
				try
				{
					conn.Open();

					var cmd = conn.CreateCommand();
					cmd.CommandText = "Select A.TypeId, Max(JB.Price) JitaBuy, Min(JS.Price) JitaSell " +
									  "from MarketOrdersHistory A " +
									  "left join MarketOrders JB on JB.TypeId = A.TypeId and JB.LocationId = 60003760 and JB.IsBuyOrder = 1 " +
									  "left join MarketOrders JS on JS.TypeId = A.TypeId and JS.LocationId = 60003760 and JS.IsBuyOrder = 0 " +
									  "Where A.IssuedBy = @charId " +
									  "group by A.TypeId";
					cmd.Parameters.AddWithValue("@charId", characterId);

					var result = new Dictionary<int, HubPriceModel>();

					using (var reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							var newModel = new HubPriceModel();
							newModel.TypeId = reader.GetInt32(0);
							newModel.JitaBuy = reader.GetNullableDouble(1);
							newModel.JitaSell = reader.GetNullableDouble(2);
							result.Add(newModel.TypeId, newModel);
						}
					}


					cmd.CommandText = "Select A.TypeId, Min(HS.Price) HekSell, Min(DS.Price) DodiSell " +
									  "from MarketOrdersHistory A " +
									  "left join MarketOrders HS on HS.TypeId = A.TypeId and HS.LocationId = 60005686 and HS.IsBuyOrder = 0 " +
									  "left join MarketOrders DS on DS.TypeId = A.TypeId and DS.LocationId = 60011866 and DS.IsBuyOrder = 0 " +
									  "Where A.IssuedBy = @charId " +
									  "group by A.TypeId";


					using (var reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							var typeId = reader.GetInt32(0);
							var model = result[typeId];
							model.HekSell = reader.GetNullableDouble(1);
							model.DodiSell = reader.GetNullableDouble(2);
						}
					}
					cmd.CommandText = "Select A.TypeId, Min(AmS.Price) AmarrSell " +
									  "from MarketOrdersHistory A " +
									  "left join MarketOrders AmS on AmS.TypeId = A.TypeId and AmS.LocationId = 60008494 and AmS.IsBuyOrder = 0 " +
									  "Where A.IssuedBy = @charId " +
									  "group by A.TypeId";
					using (var reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							var typeId = reader.GetInt32(0);
							var model = result[typeId];
							model.AmarrSell = reader.GetNullableDouble(1);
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
		}

		/// <summary>
		/// Takes types from MarketOrdersHistory rows with this CorporationId and, like the live
		/// corporation version, fills Jita prices only.
		/// </summary>
		internal Dictionary<int, HubPriceModel> GetHubPricesForHistoricCorpOrders(int corpId)
		{
			using (var conn = new SqlCeConnection(_connectionString))
			{
				try
				{
					conn.Open();

					var cmd = conn.CreateCommand();
					cmd.CommandText = "Select A.TypeId, Max(JB.Price) JitaBuy, Min(JS.Price) JitaSell " +
									  "from MarketOrdersHistory A " +
									  "left join MarketOrders JB on JB.TypeId = A.TypeId and JB.LocationId = 60003760 and JB.IsBuyOrder = 1 " +
									  "left join MarketOrders JS on JS.TypeId = A.TypeId and JS.LocationId = 60003760 and JS.IsBuyOrder = 0 " +
									  "Where A.CorporationId = @corpId " +
									  "group by A.TypeId";
					cmd.Parameters.AddWithValue("@corpId", corpId);

					var result = new Dictionary<int, HubPriceModel>();

					using (var reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							var newModel = new HubPriceModel();
							newModel.TypeId = reader.GetInt32(0);
							newModel.JitaBuy = reader.GetNullableDouble(1);
							newModel.JitaSell = reader.GetNullableDouble(2);
							result.Add(newModel.TypeId, newModel);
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
		}

		/// <summary>
		/// Returns current orders of one type issued by any character listed in UserCharacters,
		/// with the type, location, region and character names joined in.
		/// </summary>
		internal List<MarketOrdersModel> GetUserOrdersForType(int typeId, OrderType orderType)
		{
			using (var conn = new SqlCeConnection(_connectionString))
			{
				conn.Open();

				var cmd = conn.CreateCommand();
				// The comma join with UserCharacters, tied by the where clause, acts as an inner
				// join that drops orders from other issuers; the left joins leave a name NULL when
				// no match exists.
				cmd.CommandText = "select O.*, T.TypeName, L.Name, R.Name, U.Name from UserCharacters U, MarketOrders O left join Types T on O.TypeId = T.TypeId left join Locations L on O.LocationId = L.LocationId left join Regions R on O.RegionId = R.RegionId where O.IssuedBy = U.CharacterId and O.TypeId=@typeId";
				cmd.Parameters.AddWithValue("@typeId", typeId);

				// Appends a side filter to the text; OrderType.All and any other value add
				// nothing, so both buy and sell orders return.
				switch (orderType)
				{
					case OrderType.Buy:
						cmd.CommandText += " and O.IsBuyOrder = 1";
						break;
					case OrderType.Sell:
						// != 1 treats every row that is not a buy order as a sell.
						cmd.CommandText += " and O.IsBuyOrder != 1";
						break;
					case OrderType.All:
						break;
					default:
						break;
				}

				var orders = new List<MarketOrdersModel>();
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						// Ordinals 0 to 18 rely on O.* returning MarketOrders columns in this
						// order so the joined names land at 19 to 22; adding or reordering a table
						// column shifts every read after it.
						var order = new MarketOrdersModel
						{
							OrderId = reader.GetInt64(0),
							LocationId = reader.GetInt64(1),
							SystemId = reader.GetInt32(2),
							RegionId = reader.GetInt32(3),
							TypeId = reader.GetInt32(4),
							IsBuyOrder = reader.GetBoolean(5),
							Issued = reader.GetDateTime(6),
							Duration = reader.GetInt32(7),
							Range = (RangeEnum)reader.GetInt16(8),
							Price = reader.GetDouble(9),
							MinVolume = reader.GetInt32(10),
							VolumeTotal = reader.GetInt32(11),
							VolumeRemain = reader.GetInt32(12),
							Escrow = reader.GetNullableDouble(13),
							IsCorporation = reader.GetNullableBool(14),
							IssuedBy = reader.GetNullableInt(15),
							WalletDivision = reader.GetNullableInt(16),
							CorporationId = reader.GetNullableInt(17),
							LastUpdated = reader.GetNullableDate(18),
							//Extended Properties
							TypeName = reader.GetNullableString(19),
							Location = reader.GetNullableString(20),
							Region = reader.GetNullableString(21),
							Owner = reader.GetNullableString(22)
						};
						orders.Add(order);
					}
				}
				return orders;
			}
		}
		/// <summary>
		/// Same result shape as GetUserOrdersForType, but the issuers come from the given ids and
		/// the owner name from Characters.
		/// </summary>
		internal List<MarketOrdersModel> GetAllUserOrdersForType(int[] ownerId, int typeId, OrderType orderType)
		{
			using (var conn = new SqlCeConnection(_connectionString))
			{
				// The ids are written into the SQL text rather than bound, for example {90, 91}
				// becomes "in (90,91)"; only @typeId is a parameter.
				var idString = string.Join(',', ownerId);
				conn.Open();

				var cmd = conn.CreateCommand();
				cmd.CommandText = "select O.*, T.TypeName, L.Name, R.Name, C.Name from MarketOrders O left join Types T on O.TypeId = T.TypeId left join Locations L on O.LocationId = L.LocationId left join Regions R on O.RegionId = R.RegionId left join Characters C on C.CharacterId = O.IssuedBy where O.IssuedBy in (" + idString + ") and O.TypeId=@typeId";
				cmd.Parameters.AddWithValue("@typeId", typeId);

				switch (orderType)
				{
					case OrderType.Buy:
						cmd.CommandText += " and O.IsBuyOrder = 1";
						break;
					case OrderType.Sell:
						cmd.CommandText += " and O.IsBuyOrder != 1";
						break;
					case OrderType.All:
						break;
					default:
						break;
				}
				
				var orders = new List<MarketOrdersModel>();
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						var order = new MarketOrdersModel
						{
							OrderId = reader.GetInt64(0),
							LocationId = reader.GetInt64(1),
							SystemId = reader.GetInt32(2),
							RegionId = reader.GetInt32(3),
							TypeId = reader.GetInt32(4),
							IsBuyOrder = reader.GetBoolean(5),
							Issued = reader.GetDateTime(6),
							Duration = reader.GetInt32(7),
							Range = (RangeEnum)reader.GetInt16(8),
							Price = reader.GetDouble(9),
							MinVolume = reader.GetInt32(10),
							VolumeTotal = reader.GetInt32(11),
							VolumeRemain = reader.GetInt32(12),
							Escrow = reader.GetNullableDouble(13),
							IsCorporation = reader.GetNullableBool(14),
							IssuedBy = reader.GetNullableInt(15),
							WalletDivision = reader.GetNullableInt(16),
							CorporationId = reader.GetNullableInt(17),
							LastUpdated = reader.GetNullableDate(18),
							//Extended Properties
							TypeName = reader.GetNullableString(19),
							Location = reader.GetNullableString(20),
							Region = reader.GetNullableString(21),
							Owner = reader.GetNullableString(22)
						};
						orders.Add(order);
					}
				}
				return orders;
			}
		}
		/// <summary>
		/// Returns orders of one type that belong to the corporation, with the issuer's name looked
		/// up in ResolvedNames by IssuedBy.
		/// </summary>
		internal List<MarketOrdersModel> GetCorpOrdersForType(int corporationId, int typeId, OrderType orderType)
		{
			using (var conn = new SqlCeConnection(_connectionString))
			{
				conn.Open();

				var cmd = conn.CreateCommand();

				cmd.CommandText = "select O.*, T.TypeName, L.Name, R.Name, U.Name from MarketOrders O left join Types T on O.TypeId = T.TypeId left join Locations L on O.LocationId = L.LocationId left join Regions R on O.RegionId = R.RegionId left join ResolvedNames U on U.Id = O.IssuedBy where O.CorporationId = @corpId and O.TypeId=@typeId";
				// Both parameters are matched by name, so the order in which they are added does
				// not matter.
				cmd.Parameters.AddWithValue("@typeId", typeId);
				cmd.Parameters.AddWithValue("@corpId", corporationId);

				switch (orderType)
				{
					case OrderType.Buy:
						cmd.CommandText += " and O.IsBuyOrder = 1";
						break;
					case OrderType.Sell:
						cmd.CommandText += " and O.IsBuyOrder != 1";
						break;
					case OrderType.All:
						break;
					default:
						break;
				}


				var orders = new List<MarketOrdersModel>();
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						// Reads the same 23 ordinals as the other order readers; Owner here is the
						// ResolvedNames entry and is null when IssuedBy has none.
						var order = new MarketOrdersModel
						{
							OrderId = reader.GetInt64(0),
							LocationId = reader.GetInt64(1),
							SystemId = reader.GetInt32(2),
							RegionId = reader.GetInt32(3),
							TypeId = reader.GetInt32(4),
							IsBuyOrder = reader.GetBoolean(5),
							Issued = reader.GetDateTime(6),
							Duration = reader.GetInt32(7),
							Range = (RangeEnum)reader.GetInt16(8),
							Price = reader.GetDouble(9),
							MinVolume = reader.GetInt32(10),
							VolumeTotal = reader.GetInt32(11),
							VolumeRemain = reader.GetInt32(12),
							Escrow = reader.GetNullableDouble(13),
							IsCorporation = reader.GetNullableBool(14),
							IssuedBy = reader.GetNullableInt(15),
							WalletDivision = reader.GetNullableInt(16),
							CorporationId = reader.GetNullableInt(17),
							LastUpdated = reader.GetNullableDate(18),
							//Extended Properties
							TypeName = reader.GetNullableString(19),
							Location = reader.GetNullableString(20),
							Region = reader.GetNullableString(21),
							Owner = reader.GetNullableString(22)
						};
						orders.Add(order);
					}
				}

				return orders;
			}
		}
	}
}
