/*
 * Reads and writes reference and market data in a local SQL Server Compact database, with a new
 * connection opened from _connectionString and disposed in every method. Groups and Locations use
 * TableDirect access on their primary-key index, so Seek can find a single row and updatable
 * result sets can insert or overwrite it in place. Market prices are taken from MarketOrders with
 * grouped SQL queries that return the highest buy or lowest sell price per type. The
 * multi-location price methods run a series of queries on one command and fill one model from
 * them. Location writes go through a shared static lock so that concurrent callers store one
 * location at a time.
 */
using System.Collections.Concurrent;
using System.Data.SqlServerCe;
using EsiSharp;
using GalraTec.Core.Models;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic {
	/// <summary>
	/// Loads every Groups row into a dictionary keyed by GroupId. Rows are read in PK_GroupId
	/// order, and because that key is unique, Add cannot meet a duplicate.
	/// </summary>
	internal Dictionary<int, GroupModel> GetGroupTable() {
		using var conn = new SqlCeConnection(_connectionString);
		conn.Open();

		var command = conn.CreateCommand();
		// TableDirect opens the table itself rather than running SQL, and setting IndexName fixes
		// the row order. Seek, used by the other Groups methods, needs that index.
		command.CommandType = System.Data.CommandType.TableDirect;
		command.CommandText = "Groups";
		command.IndexName = "PK_GroupId";

		var dataTable = new Dictionary<int, GroupModel>();

		using var reader = command.ExecuteReader();
		while (reader.Read()) {
			// Columns are read by position: 0 to 3 are required, and 4 to 8 may be NULL, so the
			// nullable reader helpers are used for them.
			var model = new GroupModel() {
				GroupId = reader.GetInt32(0),
				CategoryId = reader.GetInt32(1),
				Name = reader.GetString(2),
				Published = reader.GetBoolean(3),
				Anchorable = reader.GetNullableBool(4),
				Anchored = reader.GetNullableBool(5),
				FittableNonSingleton = reader.GetNullableBool(6),
				UseBasePrice = reader.GetNullableBool(7),
				IconId = reader.GetNullableInt(8)
			};
			dataTable.Add(model.GroupId, model);
		}

		return dataTable;
	}

	/// <summary>
	/// Upsert of one group by GroupId. Only the first four columns are written; the nullable
	/// columns 4 to 8 are left as they are on update and get the table defaults on insert.
	/// </summary>
	internal void StoreGroup(Group group) {
		using var conn = new SqlCeConnection(_connectionString);
		conn.Open();

		var command = conn.CreateCommand();
		command.CommandType = System.Data.CommandType.TableDirect;
		command.CommandText = "Groups";
		command.IndexName = "PK_GroupId";

		using var resultSet = command.ExecuteResultSet(System.Data.SqlServerCe.ResultSetOptions.Updatable);

		// Seek positions the cursor on the key, but only Read moves onto the row so the Set calls
		// apply to it. A missing key skips to the insert branch.
		if (resultSet.Seek(System.Data.SqlServerCe.DbSeekOptions.FirstEqual, group.GroupId) && resultSet.Read()) {
			// Column 0 is the key and is not rewritten on update, because the seek already matched
			// it.
			resultSet.SetInt32(1, group.CategoryId);
			resultSet.SetString(2, group.Name);
			resultSet.SetBoolean(3, group.Published);
			resultSet.Update();
		} else {
			// CreateRecord gives a blank record with the table's layout; Insert adds it through
			// the same updatable result set.
			var newRecord = resultSet.CreateRecord();
			newRecord.SetInt32(0, group.GroupId);
			newRecord.SetInt32(1, group.CategoryId);
			newRecord.SetString(2, group.Name);
			newRecord.SetBoolean(3, group.Published);
			resultSet.Insert(newRecord);
		}
	}

	/// <summary>
	/// Looks up one group by its key and returns null when Seek or Read fails. The group is
	/// returned as the EsiSharp.Group type, not as GroupModel.
	/// </summary>
	internal Group? GetGroup(int groupId) {
		using var conn = new SqlCeConnection(_connectionString);
		conn.Open();

		var command = conn.CreateCommand();
		command.CommandType = System.Data.CommandType.TableDirect;
		command.CommandText = "Groups";
		command.IndexName = "PK_GroupId";

		Group? result = null;

		using var reader = command.ExecuteReader();
		if (reader.Seek(DbSeekOptions.FirstEqual, groupId) && reader.Read()) {
			result = new EsiSharp.Group {
				GroupId = reader.GetInt32(0),
				CategoryId = reader.GetInt32(1),
				Name = reader.GetString(2),
				Published = reader.GetBoolean(3)
			};
		}

		return result;
	}

	/// <summary>
	/// Loads all market groups with their icon file. The LEFT JOIN keeps groups that have no
	/// matching icon, and their IconFile column is then NULL.
	/// </summary>
	internal Dictionary<int, MarketGroupModel> GetMarketGroups() {
		using var conn = new SqlCeConnection(_connectionString);
		conn.Open();

		var command = conn.CreateCommand();
		// The query selects MG.* and adds IconFile after it, so ordinals 0, 1 and 3 depend on the
		// column order of MarketGroups. A column added to that table would shift the position of
		// IconFile, which is read at 6.
		command.CommandText = "SELECT MG.*, I.IconFile FROM MarketGroups MG LEFT JOIN Icons I ON I.IconId = MG.IconId";

		var dataTable = new Dictionary<int, MarketGroupModel>();

		using var reader = command.ExecuteReader();
		while (reader.Read()) {
			var model = new MarketGroupModel {
				MarketGroupId = reader.GetInt32(0),
				Name = reader.GetString(1),
				ParentId = reader.GetNullableInt(3),
				IconFile = reader.GetNullableString(6)
			};
			dataTable.Add(model.MarketGroupId, model);
		}

		return dataTable;
	}

	/// <summary>
	/// Builds one price entry per distinct TypeId in PublicContractItems. The GROUP BY collapses
	/// repeated types, so Add never sees the same key twice.
	/// </summary>
	internal Dictionary<int, HubPriceModel> GetPublicContractItemPrices() {
		using var conn = new SqlCeConnection(_connectionString);
		conn.Open();

		var command = conn.CreateCommand();
		// Both LEFT JOINs attach orders to the same type row, so the join returns every buy and
		// sell pair. For example, 3 buy and 2 sell orders give 6 rows, and Max and Min over those
		// rows equal the values over the 3 or 2 orders. A type with no orders keeps one row, with
		// NULL in both price columns.
		command.CommandText =
		"""
		Select A.TypeId, Max(JB.Price) JitaBuy, Min(M.Price) JitaSell
		from PublicContractItems A
		left join MarketOrders JB on JB.TypeId = A.TypeId and JB.LocationId = 60003760 and JB.IsBuyOrder = 1
		left join MarketOrders M on M.TypeId = A.TypeId and M.LocationId = 60003760 and M.IsBuyOrder = 0
		group by A.TypeId
		""";

		var dataTable = new Dictionary<int, HubPriceModel>();

		try {
			using var reader = command.ExecuteReader();
			while (reader.Read()) {
				var model = new HubPriceModel() {
					TypeId = reader.GetInt32(0),
					JitaSell = reader.GetNullableDouble(1) // The highest buy price in jita, your sell price
				};
				dataTable.Add(model.TypeId, model);
			}

			return dataTable;
		} catch (Exception) {
			throw;
		}
	}

	/// <summary>
	/// Fills one HubPriceModel from six queries run in turn on a single command and connection.
	/// Each query adds a buy and a sell value for its own pair of market filters, and a field stays
	/// unset when its query returns no row.
	/// </summary>
	internal HubPriceModel GetHubPricesForType(int typeId) {
		using var conn = new SqlCeConnection(_connectionString);
		conn.Open();

		var command = conn.CreateCommand();
		// The first query reads the highest buy and lowest sell at the same fixed location. The
		// later queries take their buy side by RegionId and their sell side by one LocationId.
		command.CommandText =
		"""
		Select A.TypeId, Max(JB.Price) JitaBuy, Min(M.Price) JitaSell
		from Types A
		left join MarketOrders JB on JB.TypeId = A.TypeId and JB.LocationId = 60003760 and JB.IsBuyOrder = 1
		left join MarketOrders M on M.TypeId = A.TypeId and M.LocationId = 60003760 and M.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		// The parameter is added once and stays on the command, so each later CommandText that
		// uses @typeId reuses it without being added again.
		command.Parameters.AddWithValue("@typeId", typeId);


		// TypeId is set before any query runs, so the model still carries the requested id when
		// the type is not in Types and no query returns a row.
		var model = new HubPriceModel() { TypeId = typeId };
		// Each reader sits in its own using block and is disposed before CommandText changes and
		// the command is run again.
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.JitaBuy = reader.GetNullableDouble(1);
				model.JitaSell = reader.GetNullableDouble(2);
			}
		}

		// The column aliases are not read; values are taken by ordinal, so column 1 is always the
		// region's highest buy and column 2 the location's lowest sell.
		command.CommandText =
		"""
		Select A.TypeId, Max(RB.Price) RegionBuy, Min(DS.Price) DodiSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.RegionId = 10000032 and RB.IsBuyOrder = 1
		left join MarketOrders DS on DS.TypeId = A.TypeId and DS.LocationId = 60011866 and DS.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.SinqRegionBuy = reader.GetNullableDouble(1);
				model.DodiSell = reader.GetNullableDouble(2);
			}
		}

		command.CommandText =
		"""
		Select A.TypeId, Max(RB.Price) RegionBuy, Min(HS.Price) HekSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.RegionId = 10000042 and RB.IsBuyOrder = 1
		left join MarketOrders HS on HS.TypeId = A.TypeId and HS.LocationId = 60005686 and HS.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.MetroRegionBuy = reader.GetNullableDouble(1);
				model.HekSell = reader.GetNullableDouble(2);
			}
		}

		command.CommandText =
		"""
		Select A.TypeId, Max(RB.Price) RegionBuy, Min(AmS.Price) AmarrSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.RegionId = 10000043 and RB.IsBuyOrder = 1
		left join MarketOrders AmS on AmS.TypeId = A.TypeId and AmS.LocationId = 60008494 and AmS.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.DomianRegionBuy = reader.GetNullableDouble(1);
				model.AmarrSell = reader.GetNullableDouble(2);
			}
		}

		command.CommandText =
		"""
		Select A.TypeId, Max(RB.Price) RegionBuy, Min(RS.Price) RensSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.RegionId = 10000030 and RB.IsBuyOrder = 1
		left join MarketOrders RS on RS.TypeId = A.TypeId and RS.LocationId = 60004588 and RS.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.HeimRegionBuy = reader.GetNullableDouble(1);
				model.RensSell = reader.GetNullableDouble(2);
			}
		}

		// Same pattern with a different region and sell location. The location literal here is
		// larger than the 32-bit range, and SQL compares it as a numeric value.
		command.CommandText =
		"""
		Select A.TypeId, Max(RB.Price) RegionBuy, Min(TA.Price) TashSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.RegionId = 10000020 and RB.IsBuyOrder = 1
		left join MarketOrders TA on TA.TypeId = A.TypeId and TA.LocationId = 1032715081490 and TA.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.TashRegionBuy = reader.GetNullableDouble(1);
				model.TashICUSell = reader.GetNullableDouble(2);
			}
		}

		return model;
	}

	/// <summary>
	/// Six queries, each with two LEFT JOINs on sell orders only, fill a CareerPriceModel. Every
	/// field is therefore the lowest sell price at one specific location, and none of them is a buy
	/// price.
	/// </summary>
	internal CareerPriceModel GetTutorialPricesForType(int typeId) {
		using var conn = new SqlCeConnection(_connectionString);
		conn.Open();

		var command = conn.CreateCommand();
		// Despite the JitaBuy alias, the first join also filters IsBuyOrder = 0 and uses Min, so
		// column 1 is a lowest sell price, like column 2.
		command.CommandText =
		"""
		Select A.TypeId, Min(JB.Price) JitaBuy, Min(M.Price) JitaSell
		from Types A
		left join MarketOrders JB on JB.TypeId = A.TypeId and JB.LocationId = 60014599 and JB.IsBuyOrder = 0
		left join MarketOrders M on M.TypeId = A.TypeId and M.LocationId = 60007702 and M.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		// Bound once and reused by all six command texts below.
		command.Parameters.AddWithValue("@typeId", typeId);


		// CareerPriceModel is created without a type id; it holds only the twelve prices set from
		// the reader rows below.
		var model = new CareerPriceModel();
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.HedionSell = reader.GetNullableDouble(1);
				model.AmarrInstituteSell = reader.GetNullableDouble(2);
			}
		}

		// The RB and DS aliases come from the hub query shape, but here both are sell-order joins
		// on single locations; only the ordinals decide which field each price goes to.
		command.CommandText =
		"""
		Select A.TypeId, Min(RB.Price) RegionBuy, Min(DS.Price) DodiSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.LocationId = 60014629 and RB.IsBuyOrder = 0
		left join MarketOrders DS on DS.TypeId = A.TypeId and DS.LocationId = 60004420 and DS.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.ImperialAcademySell = reader.GetNullableDouble(1);
				model.AppliedSell = reader.GetNullableDouble(2);
			}
		}

		command.CommandText =
		"""
		Select A.TypeId, Min(RB.Price) RegionBuy, Min(HS.Price) HekSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.LocationId = 60014659 and RB.IsBuyOrder = 0
		left join MarketOrders HS on HS.TypeId = A.TypeId and HS.LocationId = 60004450 and HS.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.StateWarSell = reader.GetNullableDouble(1);
				model.ScienceSell = reader.GetNullableDouble(2);
			}
		}

		command.CommandText =
		"""
		Select A.TypeId, Min(RB.Price) RegionBuy, Min(AmS.Price) AmarrSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.LocationId = 60014719 and RB.IsBuyOrder = 0
		left join MarketOrders AmS on AmS.TypeId = A.TypeId and AmS.LocationId = 60014689 and AmS.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.AdvancedSell = reader.GetNullableDouble(1);
				model.FedNavySell = reader.GetNullableDouble(2);
			}
		}

		command.CommandText =
		"""
		Select A.TypeId, Min(RB.Price) RegionBuy, Min(RS.Price) RensSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.LocationId = 60011566 and RB.IsBuyOrder = 0
		left join MarketOrders RS on RS.TypeId = A.TypeId and RS.LocationId = 60014779 and RS.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.CailleSell = reader.GetNullableDouble(1);
				model.RepUniSell = reader.GetNullableDouble(2);
			}
		}

		command.CommandText =
		"""
		Select A.TypeId, Min(RB.Price) RegionBuy, Min(TA.Price) TashSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.LocationId = 60014749 and RB.IsBuyOrder = 0
		left join MarketOrders TA on TA.TypeId = A.TypeId and TA.LocationId = 60014809 and TA.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.RepMilitarySell = reader.GetNullableDouble(1);
				model.PatorSell = reader.GetNullableDouble(2);
			}
		}

		return model;
	}

	/// <summary>
	/// Same six-query shape and the same CareerPriceModel fields as GetTutorialPricesForType, but
	/// each query uses a different pair of location IDs. A change to the field mapping in one
	/// method has to be mirrored in the other.
	/// </summary>
	internal CareerPriceModel GetSchoolPricesForType(int typeId) {
		using var conn = new SqlCeConnection(_connectionString);
		conn.Open();

		var command = conn.CreateCommand();
		command.CommandText =
		"""
		Select A.TypeId, Min(JB.Price) JitaBuy, Min(M.Price) JitaSell
		from Types A
		left join MarketOrders JB on JB.TypeId = A.TypeId and JB.LocationId = 60015020 and JB.IsBuyOrder = 0
		left join MarketOrders M on M.TypeId = A.TypeId and M.LocationId = 60015010 and M.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		command.Parameters.AddWithValue("@typeId", typeId);


		var model = new CareerPriceModel();
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.HedionSell = reader.GetNullableDouble(1);
				model.AmarrInstituteSell = reader.GetNullableDouble(2);
			}
		}

		command.CommandText =
		"""
		Select A.TypeId, Min(RB.Price) RegionBuy, Min(DS.Price) DodiSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.LocationId = 60015021 and RB.IsBuyOrder = 0
		left join MarketOrders DS on DS.TypeId = A.TypeId and DS.LocationId = 60015001 and DS.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.ImperialAcademySell = reader.GetNullableDouble(1);
				model.AppliedSell = reader.GetNullableDouble(2);
			}
		}

		command.CommandText =
		"""
		Select A.TypeId, Min(RB.Price) RegionBuy, Min(HS.Price) HekSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.LocationId = 60015027 and RB.IsBuyOrder = 0
		left join MarketOrders HS on HS.TypeId = A.TypeId and HS.LocationId = 60015005 and HS.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.StateWarSell = reader.GetNullableDouble(1);
				model.ScienceSell = reader.GetNullableDouble(2);
			}
		}

		command.CommandText =
		"""
		Select A.TypeId, Min(RB.Price) RegionBuy, Min(AmS.Price) AmarrSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.LocationId = 60015036 and RB.IsBuyOrder = 0
		left join MarketOrders AmS on AmS.TypeId = A.TypeId and AmS.LocationId = 60015029 and AmS.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.AdvancedSell = reader.GetNullableDouble(1);
				model.FedNavySell = reader.GetNullableDouble(2);
			}
		}

		command.CommandText =
		"""
		Select A.TypeId, Min(RB.Price) RegionBuy, Min(RS.Price) RensSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.LocationId = 60015016 and RB.IsBuyOrder = 0
		left join MarketOrders RS on RS.TypeId = A.TypeId and RS.LocationId = 60015041 and RS.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.CailleSell = reader.GetNullableDouble(1);
				model.RepUniSell = reader.GetNullableDouble(2);
			}
		}

		command.CommandText =
		"""
		Select A.TypeId, Min(RB.Price) RegionBuy, Min(TA.Price) TashSell
		from Types A
		left join MarketOrders RB on RB.TypeId = A.TypeId and RB.LocationId = 60015037 and RB.IsBuyOrder = 0
		left join MarketOrders TA on TA.TypeId = A.TypeId and TA.LocationId = 60015046 and TA.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		using (var reader = command.ExecuteReader()) {
			if (reader.Read()) {
				model.RepMilitarySell = reader.GetNullableDouble(1);
				model.PatorSell = reader.GetNullableDouble(2);
			}
		}

		return model;
	}

	internal PriceModel GetStationPricesForType(long stationId, int typeId) {
		using var conn = new SqlCeConnection(_connectionString);
		conn.Open();

		var command = conn.CreateCommand();
		// Because both joins use @locId, the buy and sell sides always refer to one location. The
		// pair product of the joins does not change Max or Min, as in GetPublicContractItemPrices.
		command.CommandText =
		"""
		Select A.TypeId, Max(B.Price) Buy, Min(S.Price) Sell
		from Types A
		left join MarketOrders B on B.TypeId = A.TypeId and B.LocationId = @locId and B.IsBuyOrder = 1
		left join MarketOrders S on S.TypeId = A.TypeId and S.LocationId = @locId and S.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		command.Parameters.AddWithValue("@typeId", typeId);
		command.Parameters.AddWithValue("@locId", stationId);


		// Type and location are set up front, so a type with no row in Types still returns a
		// model, with both prices unset.
		var model = new PriceModel() { TypeId = typeId, LocationId = stationId };
		try {
			using var reader = command.ExecuteReader();
			if (reader.Read()) {
				model.BuyPrice = reader.GetNullableDouble(1);
				model.SellPrice = reader.GetNullableDouble(2);
			}

			return model;
		} catch (Exception) {
			throw;
		}
	}

	/// <summary>
	/// Unlike GetHubPricesForType, this method returns null when the type is not in Types. A type
	/// that exists but has no orders at the location gets a model whose two price columns were
	/// NULL.
	/// </summary>
	internal HubPriceModel? GetJitaPricesForType(int typeId) {
		using var conn = new SqlCeConnection(_connectionString);
		conn.Open();

		var command = conn.CreateCommand();
		command.CommandText =
		"""
		Select A.TypeId, Max(JB.Price) JitaBuy, Min(M.Price) JitaSell
		from Types A
		left join MarketOrders JB on JB.TypeId = A.TypeId and JB.LocationId = 60003760 and JB.IsBuyOrder = 1
		left join MarketOrders M on M.TypeId = A.TypeId and M.LocationId = 60003760 and M.IsBuyOrder = 0
		Where A.TypeId = @typeId
		group by A.TypeId
		""";
		command.Parameters.AddWithValue("@typeId", typeId);


		HubPriceModel? model = null;
		try {
			using var reader = command.ExecuteReader();
			// TypeId is taken from the row here rather than from the argument, which is the same
			// value because of the WHERE filter.
			if (reader.Read()) {
				model = new HubPriceModel {
					TypeId = reader.GetInt32(0),
					JitaBuy = reader.GetNullableDouble(1),
					JitaSell = reader.GetNullableDouble(2)
				};
			}

			return model;
		} catch (Exception) {
			throw;
		}
	}

	/// <summary>
	/// Looks up a location by its 64-bit id through the PK_Locations index and returns null if Seek
	/// finds no match or Read cannot move onto the row.
	/// </summary>
	internal LocationModel? GetLocation(long locationId) {
		using var conn = new SqlCeConnection(_connectionString);
		conn.Open();

		var command = conn.CreateCommand();
		command.CommandType = System.Data.CommandType.TableDirect;
		command.CommandText = "Locations";
		command.IndexName = "PK_Locations";

		using var reader = command.ExecuteReader();
		if (reader.Seek(DbSeekOptions.FirstEqual, locationId) == false || reader.Read() == false) {
			return null;
		}

		// Column 2 holds the location type as a byte and is cast to LocationModelType.
		// StoreLocation writes it back with a byte cast, so the enum values must fit in 0 to 255
		// for the round trip to hold.
		var locationModel = new LocationModel(reader.GetInt64(0), reader.GetString(1), (LocationModelType)reader.GetByte(2), reader.GetInt32(3));
		return locationModel;
	}

	// The personal and corporation asset trees resolve their locations side by side; one store at a
	// time, so the second finds the row the first inserted and updates it.
	static readonly object s_storeLocationLock = new();

	/// <summary>
	/// The lock is static, so calls through every DatabaseLogic instance in the process are
	/// serialized. Only writes that go through this method are covered.
	/// </summary>
	internal void StoreLocationModel(LocationModel data) {
		lock (s_storeLocationLock) StoreLocation(data);
	}

	/// <summary>
	/// Upsert keyed on LocationId. It is called only from StoreLocationModel, under the lock, so
	/// the check for an existing row and the insert run without another store in between.
	/// </summary>
	void StoreLocation(LocationModel data) {
		using var conn = new SqlCeConnection(_connectionString);
		conn.Open();

		var command = conn.CreateCommand();
		command.CommandType = System.Data.CommandType.TableDirect;
		command.CommandText = "Locations";
		command.IndexName = "PK_Locations";

		using var resultSet = command.ExecuteResultSet(System.Data.SqlServerCe.ResultSetOptions.Updatable);


		// When Seek finds no match, a new record is inserted with all four columns, including the
		// key.
		if (resultSet.Seek(System.Data.SqlServerCe.DbSeekOptions.FirstEqual, data.LocationId) == false) {
			var newRecord = resultSet.CreateRecord();
			newRecord.SetInt64(0, data.LocationId);
			newRecord.SetString(1, data.Name);
			newRecord.SetByte(2, (byte)data.LocationModelType);
			newRecord.SetInt32(3, data.SystemId);
			resultSet.Insert(newRecord);
		} else {
			// Read moves onto the row that Seek matched; Name, type and SystemId are then
			// overwritten, and the key is kept.
			resultSet.Read();
			resultSet.SetString(1, data.Name);
			resultSet.SetByte(2, (byte)data.LocationModelType);
			resultSet.SetInt32(3, data.SystemId);
			resultSet.Update();
		}
	}
}
