/*
 * Stores and edits asset scopes in a SQL Server Compact database, and sums stock for one owner, an
 * accounting group or a scope. An asset scope is a named row with flags and a group, plus a set of
 * location rows. Every method except the three static helpers opens its own connection and closes
 * it in finally, so no connection or command is shared between calls. Single-row writes seek the
 * primary-key index in TableDirect mode and edit the positioned row, while deletes and the stock
 * sums use SQL text. The stock readers first build an owner list and, for scopes, a location list
 * with the private helpers, which switch the shared command to TableDirect and back to Text, so
 * they must finish before the caller sets its next SQL text.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using GalraTec.Core.Models;

namespace GalraTec.Core.Data
{
	internal partial class DatabaseLogic
	{
		#region Asset Scopes
		/// <summary>
		/// Inserts the scope row and then its location rows. It returns false, writing nothing,
		/// when a row with the scope's id already exists. With assignId false the caller's ScopeId
		/// is used as given.
		/// </summary>
		internal bool CreateAssetScope(AssetScopeModel scope, bool assignId = true)
		{
			using var connection = new SqlCeConnection(_connectionString);
			try
			{
				connection.Open();
				using var cmd = connection.CreateCommand();
				if (assignId)
				{
					cmd.CommandText = "SELECT MAX(ScopeId) FROM AssetScopes";
					object result = cmd.ExecuteScalar();
					// MAX over an empty table comes back as DBNull, which starts numbering at
					// 1000101; otherwise the next id is the current maximum plus one, so a maximum
					// of 1000500 gives 1000501.
					int nextId = result == DBNull.Value ? 1000101 : (int)result + 1;
					// Keeps ids from falling below the starting value, so a table whose maximum is
					// 42 still yields 1000101.
					nextId = Math.Max(1000101, nextId);
					scope.ScopeId = nextId;
				}
				// The same command is switched to TableDirect so the table can be opened through
				// its primary key for Seek and direct inserts.
				cmd.CommandType = CommandType.TableDirect;
				cmd.CommandText = "AssetScopes";
				cmd.IndexName = "PK_AssetScopes";
				using SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
				if (!resultSet.Seek(DbSeekOptions.FirstEqual, scope.ScopeId))
				{
					SqlCeUpdatableRecord record = resultSet.CreateRecord();
					// Column ordinals follow the table layout: 0 scope id, 1 name, 2 flags stored
					// as a 64-bit value, 3 group id.
					record.SetInt32(0, scope.ScopeId);
					record.SetString(1, scope.Name);
					record.SetInt64(2, (long)scope.ScopeFlags);
					record.SetInt32(3, scope.GroupId);
					resultSet.Insert(record);
					cmd.CommandText = "AssetScopeLocations";
					cmd.IndexName = "PK_AssetScopeLocations";
					using SqlCeResultSet secondResultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
					// Each location model gets the scope id written back, so the caller's objects
					// match the stored rows; an empty Locations map stores the scope row alone.
					foreach (AssetScopeLocationModel loc in scope.Locations.Values)
					{
						loc.ScopeId = scope.ScopeId;
						SqlCeUpdatableRecord locRecord = secondResultSet.CreateRecord();
						locRecord.SetInt32(0, loc.ScopeId);
						locRecord.SetInt64(1, loc.LocationId);
						locRecord.SetByte(2, (byte)loc.LocationType);
						secondResultSet.Insert(locRecord);
					}
					return true;
				}
				return false;
			}
			finally
			{
				connection.Close();
			}
		}

		/// <summary>
		/// Changes only ordinal 3, the group id, of an existing scope row. An unknown ScopeId finds
		/// no row, and the call then does nothing.
		/// </summary>
		internal void UpdateAssetScopeGroup(AssetScopeModel scope)
		{
			using var connection = new SqlCeConnection(_connectionString);
			try
			{
				connection.Open();
				using var cmd = connection.CreateCommand();
				cmd.CommandType = CommandType.TableDirect;
				cmd.CommandText = "AssetScopes";
				cmd.IndexName = "PK_AssetScopes";
				using var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
				// Seek only positions the result set. Read makes that row current, and SetInt32
				// and Update act on it.
				if (resultSet.Seek(DbSeekOptions.FirstEqual, scope.ScopeId) && resultSet.Read())
				{
					resultSet.SetInt32(3, scope.GroupId);
					resultSet.Update();
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				connection.Close();
			}
		}

		/// <summary>
		/// Rewrites only the flags column, ordinal 2, stored as a 64-bit value; a missing scope is
		/// skipped without error.
		/// </summary>
		internal void UpdateAssetScopeFlags(AssetScopeModel scope)
		{
			using var connection = new SqlCeConnection(_connectionString);
			try
			{
				connection.Open();
				using var cmd = connection.CreateCommand();
				cmd.CommandType = CommandType.TableDirect;
				cmd.CommandText = "AssetScopes";
				cmd.IndexName = "PK_AssetScopes";
				using var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
				if (resultSet.Seek(DbSeekOptions.FirstEqual, scope.ScopeId) && resultSet.Read())
				{
					resultSet.SetInt64(2, (long)scope.ScopeFlags);
					resultSet.Update();
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				connection.Close();
			}
		}

		/// <summary>
		/// Rewrites only the name column, ordinal 1, with the same seek-then-read steps as the
		/// group and flags updates.
		/// </summary>
		internal void RenameAssetScope(AssetScopeModel scope)
		{
			using var connection = new SqlCeConnection(_connectionString);
			try
			{
				connection.Open();
				using var cmd = connection.CreateCommand();
				cmd.CommandType = CommandType.TableDirect;
				cmd.CommandText = "AssetScopes";
				cmd.IndexName = "PK_AssetScopes";
				using var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
				if (resultSet.Seek(DbSeekOptions.FirstEqual, scope.ScopeId) && resultSet.Read())
				{
					resultSet.SetString(1, scope.Name);
					resultSet.Update();
				}
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				connection.Close();
			}
		}

		internal void DeleteAssetScope(int scopeId)
		{
			using var connection = new SqlCeConnection(_connectionString);
			try
			{
				connection.Open();
				using var cmd = connection.CreateCommand();
				cmd.CommandText = "DELETE FROM AssetScopeLocations WHERE ScopeId = @scopeId";
				cmd.Parameters.AddWithValue("@scopeId", scopeId);
				cmd.ExecuteNonQuery();
				cmd.CommandText = "DELETE FROM AssetScopes WHERE ScopeId = @scopeId";
				cmd.ExecuteNonQuery();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				connection.Close();
			}
		}

		/// <summary>
		/// Inserts one location row keyed by (scopeId, LocationId) and returns false if that pair
		/// already exists. The scopeId argument is what gets written; the model's own ScopeId is
		/// neither read nor changed.
		/// </summary>
		internal bool AddAssetScopeLocation(int scopeId, AssetScopeLocationModel loc)
		{
			using var connection = new SqlCeConnection(_connectionString);
			try
			{
				connection.Open();
				using SqlCeCommand cmd = connection.CreateCommand();
				cmd.CommandType = CommandType.TableDirect;
				cmd.CommandText = "AssetScopeLocations";
				cmd.IndexName = "PK_AssetScopeLocations";
				using (var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
				{
					// Seek takes both key parts in index order, scope id first and location id
					// second.
					if (!resultSet.Seek(DbSeekOptions.FirstEqual, scopeId, loc.LocationId))
					{
						SqlCeUpdatableRecord record = resultSet.CreateRecord();
						record.SetInt32(0, scopeId);
						record.SetInt64(1, loc.LocationId);
						record.SetByte(2, (byte)loc.LocationType);
						resultSet.Insert(record);
						return true;
					}
					return false;
				}
			}
			finally
			{
				connection.Close();
			}
		}

		/// <summary>
		/// Deletes the row keyed by (scopeId, locationId) and reports whether such a row was found.
		/// </summary>
		internal bool RemoveAssetScopeLocation(int scopeId, long locationId)
		{
			using var connection = new SqlCeConnection(_connectionString);
			try
			{
				connection.Open();
				using var cmd = connection.CreateCommand();
				cmd.CommandType = CommandType.TableDirect;
				cmd.CommandText = "AssetScopeLocations";
				cmd.IndexName = "PK_AssetScopeLocations";
				using (var resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
				{
					if (resultSet.Seek(DbSeekOptions.FirstEqual, scopeId, locationId) && resultSet.Read())
					{
						resultSet.Delete();
						return true;
					}
					return false;
				}
			}
			finally
			{
				connection.Close();
			}
		}
		#endregion Asset Scopes

		#region Industry
		/// <summary>
		/// Returns summed stock per type for industry materials, blueprints and type group 1304,
		/// limited to the owners, and for a scope the locations, chosen by scopeType. Single treats
		/// scopeId as one owner id, and Group treats it as an accounting group id. Scope treats it
		/// as an AssetScopes row whose group supplies the owners and whose locations narrow the
		/// search. Any other scopeType leaves the owner list empty.
		/// </summary>
		internal Dictionary<int, long> GetWarehouseLevelForIndustryMaterialsScope(int scopeId, ScopeTypeEnum scopeType)
		{
			using var connection = new SqlCeConnection(_connectionString);
			try
			{
				connection.Open();
				using var cmd = connection.CreateCommand();
				Dictionary<int, long> materials = [];
				List<int> owners = [];
				if (scopeType == ScopeTypeEnum.Single)
					owners.Add(scopeId);
				if (scopeType == ScopeTypeEnum.Group)
					GetGroupAssetOwners(cmd, scopeId, owners);
				string locationIds = null;
				if (scopeType == ScopeTypeEnum.Scope)
				{
					// The int cast needs the scope row to exist. Parameters are cleared afterwards
					// so the helpers start with an empty parameter collection.
					cmd.CommandText = "select AccountingGroupId from AssetScopes where ScopeId = @scopeId";
					cmd.Parameters.AddWithValue("@scopeId", scopeId);
					int groupId = (int)cmd.ExecuteScalar();
					cmd.Parameters.Clear();
					GetGroupAssetOwners(cmd, groupId, owners);
					locationIds = GetScopedLocationsRollup(cmd, scopeId);
				}
				// An empty owner list becomes the literal NULL, which keeps the IN clause valid
				// SQL while matching no asset row.
				string ownerIds = owners.Count == 0 ? "NULL" : string.Join(",", owners);
				// Quantities are cast to BIGINT so the sum over many stacks cannot overflow int.
				// Only stackable (non-singleton) rows count. A null location list (scope types other
				// than Scope) drops the location filter, so stock at all locations of the owners is summed.
				cmd.CommandText =
					"select A.TypeId, SUM(CAST(A.Quantity AS BIGINT))" +
					" from Assets A" +
					" where A.IsSingleton = 0 and A.TypeId in (select distinct MaterialId from IndustryActivityMaterials) and A.LocationFlag in (" + s_acceptedWhPlacement + ") and A.OwnerId IN (" + ownerIds + ")" +
					(string.IsNullOrWhiteSpace(locationIds) ? string.Empty : " and A.LocationId in (" + locationIds + ")") +
					" group by A.TypeId";
				// Group by makes each TypeId appear once in this pass, so Add sees each key only
				// once here.
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						int typeId = reader.GetInt32(0);
						long level = reader.GetInt64(1);
						materials.Add(typeId, level);
					}
				}
				// Each material type then gets level 0 unless the first pass already summed it.
				// Callers thus find an entry for every material, even one with no stock.
				cmd.CommandText =
					"select distinct MaterialId from IndustryActivityMaterials";
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						int typeId = reader.GetInt32(0);
						materials.TryAdd(typeId, 0);
					}
				}
				// Same stackable-stock sum as the material pass, applied to blueprint types.
				cmd.CommandText =
					"select A.TypeId, SUM(CAST(A.Quantity AS BIGINT))" +
					" from Assets A" +
					" where A.IsSingleton = 0 and A.TypeId in (select distinct BlueprintId from IndustryActivities) and A.LocationFlag in (" + s_acceptedWhPlacement + ") and A.OwnerId IN (" + ownerIds + ")" +
					(string.IsNullOrWhiteSpace(locationIds) ? string.Empty : " and A.LocationId in (" + locationIds + ")") +
					" group by A.TypeId";
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						int typeId = reader.GetInt32(0);
						long level = reader.GetInt64(1);
						materials.Add(typeId, level);
					}
				}
				// Zero-fills blueprint types that had no stock in the previous pass, without
				// overwriting summed levels.
				cmd.CommandText =
					"select distinct BlueprintId from IndustryActivities";
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						int typeId = reader.GetInt32(0);
						materials.TryAdd(typeId, 0);
					}
				}
				// This pass has no IsSingleton filter. The A.Quantity is not null test keeps only
				// group 1304 types with at least one matching asset, so types without stock get no
				// entry here.
				cmd.CommandText =
					"select T.TypeId, SUM(CAST(A.Quantity as BIGINT))" +
					" from Types T left join Assets A on A.TypeId = T.TypeId" +
					" and A.LocationFlag in (" + s_acceptedWhPlacement + ") and A.OwnerId IN (" + ownerIds + ")" +
					(string.IsNullOrWhiteSpace(locationIds) ? string.Empty : " and A.LocationId in (" + locationIds + ")") +
					" where T.GroupId = 1304 and A.Quantity is not null group by T.TypeId";
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						int typeId = reader.GetInt32(0);
						long level = reader.GetInt64(1);
						materials.Add(typeId, level);
					}
				}
				return materials;
			}
			finally
			{
				connection.Close();
			}
		}
		/// <summary>
		/// Uses the same owner and location selection as the materials query but sums stackable
		/// stock for every type. Types with no matching assets are left out rather than given zero.
		/// </summary>
		internal Dictionary<int, long> GetScopedAssetLevels(int scopeId, ScopeTypeEnum scopeType)
		{
			using var connection = new SqlCeConnection(_connectionString);
			try
			{
				connection.Open();
				using var cmd = connection.CreateCommand();
				Dictionary<int, long> assets = [];
				List<int> owners = [];
				if (scopeType == ScopeTypeEnum.Single)
					owners.Add(scopeId);
				if (scopeType == ScopeTypeEnum.Group)
					GetGroupAssetOwners(cmd, scopeId, owners);
				string locationIds = null;
				if (scopeType == ScopeTypeEnum.Scope)
				{
					cmd.CommandText = "select AccountingGroupId from AssetScopes where ScopeId = @scopeId";
					cmd.Parameters.AddWithValue("@scopeId", scopeId);
					int groupId = (int)cmd.ExecuteScalar();
					cmd.Parameters.Clear();
					GetGroupAssetOwners(cmd, groupId, owners);
					locationIds = GetScopedLocationsRollup(cmd, scopeId);
				}
				string ownerIds = owners.Count == 0 ? "NULL" : string.Join(",", owners);
				cmd.CommandText =
					"select A.TypeId, SUM(CAST(A.Quantity AS BIGINT))" +
					" from Assets A" +
					" where A.IsSingleton = 0 and A.LocationFlag in (" + s_acceptedWhPlacement + ") and A.OwnerId IN (" + ownerIds + ")" +
					(string.IsNullOrWhiteSpace(locationIds) ? string.Empty : " and A.LocationId in (" + locationIds + ")") +
					" group by A.TypeId";
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						int typeId = reader.GetInt32(0);
						long level = reader.GetInt64(1);
						assets.Add(typeId, level);
					}
				}
				return assets;
			}
			finally
			{
				connection.Close();
			}
		}
		/// <summary>
		/// Returns the total quantity of one type within the selected owners and locations, and
		/// unlike the level maps it counts singleton rows too.
		/// </summary>
		internal long GetScopedAssetStockLevel(int typeId, int scopeId, ScopeTypeEnum scopeType)
		{
			using var connection = new SqlCeConnection(_connectionString);
			try
			{
				connection.Open();
				using var cmd = connection.CreateCommand();
				List<int> owners = [];
				if (scopeType == ScopeTypeEnum.Single)
					owners.Add(scopeId);
				if (scopeType == ScopeTypeEnum.Group)
					GetGroupAssetOwners(cmd, scopeId, owners);
				string locationIds = null;
				if (scopeType == ScopeTypeEnum.Scope)
				{
					cmd.CommandText = "select AccountingGroupId from AssetScopes where ScopeId = @scopeId";
					cmd.Parameters.AddWithValue("@scopeId", scopeId);
					int groupId = (int)cmd.ExecuteScalar();
					cmd.Parameters.Clear();
					GetGroupAssetOwners(cmd, groupId, owners);
					locationIds = GetScopedLocationsRollup(cmd, scopeId);
				}
				string ownerIds = owners.Count == 0 ? "NULL" : string.Join(",", owners);
				cmd.CommandText =
					"select SUM(CAST(Quantity AS BIGINT))" +
					" from Assets A" +
					" where A.TypeId = @typeId and A.LocationFlag in (" + s_acceptedWhPlacement + ") and A.OwnerId IN (" + ownerIds + ")" +
					(string.IsNullOrWhiteSpace(locationIds) ? string.Empty : " and A.LocationId in (" + locationIds + ")");
				// @typeId is added only after the owner and location helpers have run, because the
				// Scope path clears the parameter collection on its way through.
				cmd.Parameters.AddWithValue("@typeId", typeId);
				object result = cmd.ExecuteScalar();
				// SUM over no matching rows yields DBNull, which is reported as 0.
				return result is DBNull ? 0 : (long)result;
			}
			finally
			{
				connection.Close();
			}
		}
		/// <summary>
		/// Lists each stackable stack of one type with its owner, top-level location and system,
		/// following the item up to two containers deep. For a scope it uses the scope's own
		/// location ids rather than the rollup, since every pass joins down to the Locations row
		/// and tests L.LocationId there.
		/// </summary>
		internal List<WarehouseRecord> GetScopedWarehouseRecords(int typeId, int scopeId, ScopeTypeEnum scopeType)
		{
			using var connection = new SqlCeConnection(_connectionString);
			try
			{
				connection.Open();
				using var cmd = connection.CreateCommand();
				List<int> owners = [];
				if (scopeType == ScopeTypeEnum.Single)
					owners.Add(scopeId);
				if (scopeType == ScopeTypeEnum.Group)
					GetGroupAssetOwners(cmd, scopeId, owners);
				string locationIds = null;
				if (scopeType == ScopeTypeEnum.Scope)
				{
					cmd.CommandText = "select AccountingGroupId from AssetScopes where ScopeId = @scopeId";
					cmd.Parameters.AddWithValue("@scopeId", scopeId);
					int groupId = (int)cmd.ExecuteScalar();
					cmd.Parameters.Clear();
					GetGroupAssetOwners(cmd, groupId, owners);
					List<long> locations = [];
					GetScopedLocations(cmd, scopeId, locations);
					locationIds = string.Join(",", locations);
				}
				string ownerIds = owners.Count == 0 ? "NULL" : string.Join(",", owners);
				string select = "select A.ItemId, A.OwnerId, L.LocationId, L.SystemId, SUM(CAST(A.Quantity AS BIGINT)) as Quantity from Assets A";
				// Select and whereGroup are reused by all three passes, grouped per ItemId; each
				// pass changes only the join chain between the asset and its top-level location.
				string whereGroup = " where A.TypeId = @typeId and A.IsSingleton = 0 and A.OwnerId IN (" + ownerIds + ") and A.LocationFlag in (" + s_acceptedWhPlacement + ") group by A.ItemId, A.OwnerId, L.LocationId, L.SystemId";
				Dictionary<long, WarehouseRecord> records = [];
				cmd.Parameters.AddWithValue("@typeId", typeId);
				// First pass: assets placed directly at a location.
				cmd.CommandText = select + " join Locations L on L.LocationId = A.LocationId" + (string.IsNullOrWhiteSpace(locationIds) ? string.Empty : " and L.LocationId in (" + locationIds + ")") + whereGroup;
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						WarehouseRecord record = new()
						{
							ItemId = reader.GetInt64(0),
							OwnerId = reader.GetInt32(1),
							LocationId = reader.GetInt64(2),
							SystemId = reader.GetInt32(3),
							Quantity = reader.GetInt64(4)
						};
						// First-pass item ids are unique, so Add is used. The later passes use
						// TryAdd, which keeps an item that is already recorded.
						records.Add(record.ItemId, record);
					}
				}
				// Second pass: the asset sits in a container P at the location. L is P's location,
				// so the record reports the location holding the container, not the container's
				// id.
				cmd.CommandText = select + " join Assets P on P.ItemId = A.LocationId join Locations L on L.LocationId = P.LocationId" + (string.IsNullOrWhiteSpace(locationIds) ? string.Empty : " and L.LocationId in (" + locationIds + ")") + whereGroup;
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						WarehouseRecord record = new()
						{
							ItemId = reader.GetInt64(0),
							OwnerId = reader.GetInt32(1),
							LocationId = reader.GetInt64(2),
							SystemId = reader.GetInt32(3),
							Quantity = reader.GetInt64(4)
						};
						records.TryAdd(record.ItemId, record);
					}
				}
				// Third pass goes one level further, through container PP. Items nested deeper
				// than this are not returned.
				cmd.CommandText = select + " join Assets P on P.ItemId = A.LocationId join Assets PP on PP.ItemId = P.LocationId join Locations L on L.LocationId = PP.LocationId" + (string.IsNullOrWhiteSpace(locationIds) ? string.Empty : " and L.LocationId in (" + locationIds + ")") + whereGroup;
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						WarehouseRecord record = new()
						{
							ItemId = reader.GetInt64(0),
							OwnerId = reader.GetInt32(1),
							LocationId = reader.GetInt64(2),
							SystemId = reader.GetInt32(3),
							Quantity = reader.GetInt64(4)
						};
						records.TryAdd(record.ItemId, record);
					}
				}
				return records.Values.ToList();
			}
			finally
			{
				connection.Close();
			}
		}

		/// <summary>
		/// Appends every owner id of groupId from AccountingGroupMembers, read through its
		/// primary-key index. The range (groupId, 0) to (groupId, int.MaxValue) keeps the read to
		/// that one group, and column 1 holds the owner id. IndexName and CommandType are restored
		/// to Text afterwards, because callers next set SQL text on the same command.
		/// </summary>
		private static void GetGroupAssetOwners(SqlCeCommand cmd, int groupId, List<int> owners)
		{
			cmd.CommandType = CommandType.TableDirect;
			cmd.CommandText = "AccountingGroupMembers";
			cmd.IndexName = "PK_AccountingGroupMembers";
			cmd.SetRange(DbRangeOptions.Default, new object[] { groupId, 0 }, new object[] { groupId, int.MaxValue });
			using (var reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					int ownerId = reader.GetInt32(1);
					owners.Add(ownerId);
				}
			}
			cmd.IndexName = null;
			cmd.CommandType = CommandType.Text;
		}
		/// <summary>
		/// Same range-read steps on AssetScopeLocations. It collects one scope's raw location ids
		/// from column 1, then puts the command back into Text mode.
		/// </summary>
		private static void GetScopedLocations(SqlCeCommand cmd, int scopeId, List<long> locations)
		{
			cmd.CommandType = CommandType.TableDirect;
			cmd.CommandText = "AssetScopeLocations";
			cmd.IndexName = "PK_AssetScopeLocations";
			cmd.SetRange(DbRangeOptions.Default, new object[] { scopeId, 0 }, new object[] { scopeId, long.MaxValue });
			using (var reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					long locationId = reader.GetInt64(1);
					locations.Add(locationId);
				}
			}
			cmd.IndexName = null;
			cmd.CommandType = CommandType.Text;
		}
		/// <summary>
		/// Returns a comma list of every LocationId that stock under the scope's locations sits in,
		/// up to two container levels deep. For example, with location S in scope, an item directly
		/// at S adds S, and an item in box B at S adds B. The caller's "A.LocationId in" filter
		/// then matches both. When nothing is stored there, "NULL" is returned so the filter matches no row.
		/// </summary>
		private static string GetScopedLocationsRollup(SqlCeCommand cmd, int scopeId)
		{
			// A HashSet drops the repeats that arise when many items share a location or a
			// container.
			HashSet<long> locationIds = [];
			// First query takes the location of each asset sitting directly at a scope location,
			// which is that scope location itself.
			cmd.CommandText = "select A.LocationId from Assets A join Locations L on L.LocationId = A.LocationId and L.LocationId IN (select SL.LocationId from AssetScopeLocations SL where SL.ScopeId = @scopeId)";
			cmd.Parameters.AddWithValue("@scopeId", scopeId);
			using (var reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					long topLocationId = reader.GetInt64(0);
					locationIds.Add(topLocationId);
				}
			}
			// Second query collects the containers, A.LocationId, of assets whose container P sits
			// at a scope location.
			cmd.CommandText = "select A.LocationId from Assets A join Assets P on P.ItemId = A.LocationId join Locations L on L.LocationId = P.LocationId and L.LocationId IN (select SL.LocationId from AssetScopeLocations SL where SL.ScopeId = @scopeId)";
			using (var reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					long topLocationId = reader.GetInt64(0);
					locationIds.Add(topLocationId);
				}
			}
			// Third query collects the inner containers, those held inside a container that sits
			// at a scope location.
			cmd.CommandText = "select A.LocationId from Assets A join Assets P on P.ItemId = A.LocationId join Assets PP on PP.ItemId = P.LocationId join Locations L on L.LocationId = PP.LocationId and L.LocationId IN (select SL.LocationId from AssetScopeLocations SL where SL.ScopeId = @scopeId)";
			using (var reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					long topLocationId = reader.GetInt64(0);
					locationIds.Add(topLocationId);
				}
			}
			// Leaves the command with no parameters, so the caller's next query can add its own.
			cmd.Parameters.Clear();
			return locationIds.Count == 0 ? "NULL" : string.Join(",", locationIds);
		}
		#endregion Industry
	}
}
