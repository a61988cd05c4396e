/*
 * Builds pivot summaries of completed contracts from a SQL Server Compact database over a date
 * window and returns them as flat lists of ContractPivotModel rows. Each method opens its own
 * connection from _connectionString and runs grouped queries filtered on Type=1, Status=4 and
 * DateCompleted. It maps every result row into a model. Buy pivots filter on the acceptor and sell
 * pivots on the issuer. Where both personal and corporation contracts are covered, the personal
 * query runs first, and the same command is then reused with new text for the ForCorporation=1
 * query, appending to the same list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using GalraTec.Core.Models;

namespace GalraTec.Core.Data
{
    internal partial class DatabaseLogic
    {

		/// <summary>
		/// Groups buy contracts accepted by acceptorId by start location and item type. It has no
		/// ForCorporation filter, so personal and corporation contracts fall into the same groups.
		/// </summary>
		internal List<ContractPivotModel> GetBuyContractsPivotLocationItemType(int acceptorId, DateTime from, DateTime to)
		{
			using (var con = new SqlCeConnection(_connectionString))
			{
				con.Open();

				SqlCeCommand dbc = con.CreateCommand();
				// Price sums unit price times quantity per group, cast to numeric(38,2). For
				// example, 10 units at 2.50 and 4 units at 3.00 of one type at one location give
				// Price 37.00 and Quantity 14. The left joins plus "CI.TypeId is not null" drop
				// contracts without items. T can still be unmatched, which leaves TypeName and
				// GroupId null.
				dbc.CommandText = "select C.StartLocationId, CI.TypeId, T.TypeName, " +
					"SUM(CAST(CI.EstimatedUnitPrice AS numeric(38,2))* CI.Quantity), SUM(CAST(CI.Quantity as numeric(38,2))), " +
					"T.GroupId " +
					"from Contracts C " +
					"left join ContractItems CI on CI.ContractId = C.ContractId " +
					"left join Types T on T.TypeId = CI.TypeId " +
					"where C.AcceptorId=@buyer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to and CI.TypeId is not null " +
					"group by C.StartLocationId, CI.TypeId, T.TypeName, T.GroupId";
				// The window is half-open, from inclusive and to exclusive, so a contract
				// completed exactly at `to` belongs to the next window.
				dbc.Parameters.AddWithValue("@buyer", acceptorId);
				dbc.Parameters.AddWithValue("@from", from);
				dbc.Parameters.AddWithValue("@to", to);

				// The query has no ORDER BY, so row order is whatever the database returns.
				List<ContractPivotModel> l = new List<ContractPivotModel>();
				using (SqlCeDataReader r = dbc.ExecuteReader())
				{
					while (r.Read())
					{
						// StartLocationId is read as Int64 here, while the client-keyed pivots
						// read their first column as Int32. A group whose unit prices are all null
						// sums to null and becomes Price 0. Quantity is truncated from decimal to
						// long. A missing group gives TypeGroupId 0.
						ContractPivotModel m = new ContractPivotModel
						{
							Id = r.GetInt64(0),
							SecondaryId = r.GetInt32(1),
							Name = r.GetNullableString(2),
							Price = (double)(r.GetNullableDecimal(3) ?? 0),
							Quantity = (long)r.GetDecimal(4),
							TypeGroupId = r.IsDBNull(5) ? 0 : r.GetInt32(5)
						};
						l.Add(m);
					}
				}
				return l;
			}
		}

		/// <summary>
		/// Three-key pivot of buy contracts: location, counterparty, item type. Personal contracts
		/// are keyed by IssuerId and corporation contracts by IssuerCorporationId, and both land in
		/// SecondaryId with nothing to tell them apart.
		/// </summary>
		internal List<ContractPivotModel> GetBuyContractsPivotLocationClientItemType(int acceptorId, DateTime from, DateTime to)
		{
			using (var con = new SqlCeConnection(_connectionString))
			{
				con.Open();

				SqlCeCommand dbc = con.CreateCommand();
				dbc.CommandText = "select C.StartLocationId, C.IssuerId, CI.TypeId, T.TypeName, " +
					"SUM(CAST(CI.EstimatedUnitPrice AS numeric(38,2))* CI.Quantity), SUM(CAST(CI.Quantity as numeric(38,2))) " +
					"from Contracts C " +
					"left join ContractItems CI on CI.ContractId = C.ContractId " +
					"left join Types T on T.TypeId = CI.TypeId " +
					"where C.ForCorporation=0 and C.AcceptorId=@buyer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to and CI.TypeId is not null " +
					"group by C.StartLocationId, C.IssuerId, CI.TypeId, T.TypeName";
				dbc.Parameters.AddWithValue("@buyer", acceptorId);
				dbc.Parameters.AddWithValue("@from", from);
				dbc.Parameters.AddWithValue("@to", to);

				List<ContractPivotModel> l = new List<ContractPivotModel>();
				using (SqlCeDataReader r = dbc.ExecuteReader())
				{
					while (r.Read())
					{
						ContractPivotModel m = new ContractPivotModel
						{
							Id = r.GetInt64(0),
							SecondaryId = r.GetInt32(1),
							TertiaryId = r.GetInt32(2),
							Name = r.GetNullableString(3),
							Price = (double)(r.GetNullableDecimal(4) ?? 0),
							Quantity = (long)r.GetDecimal(5)
						};
						l.Add(m);
					}
				}
				// Same command, same three parameters; only the text changes. The first reader has
				// been disposed by its using block before this second execution.
				dbc.CommandText = "select C.StartLocationId, C.IssuerCorporationId, CI.TypeId, T.TypeName, " +
					"SUM(CAST(CI.EstimatedUnitPrice AS numeric(38,2))* CI.Quantity), SUM(CAST(CI.Quantity as numeric(38,2))) " +
					"from Contracts C " +
					"left join ContractItems CI on CI.ContractId = C.ContractId " +
					"left join Types T on T.TypeId = CI.TypeId " +
					"where C.ForCorporation=1 and C.AcceptorId=@buyer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to and CI.TypeId is not null " +
					"group by C.StartLocationId, C.IssuerCorporationId, CI.TypeId, T.TypeName";
				using (SqlCeDataReader r = dbc.ExecuteReader())
				{
					while (r.Read())
					{
						ContractPivotModel m = new ContractPivotModel
						{
							Id = r.GetInt64(0),
							SecondaryId = r.GetInt32(1),
							TertiaryId = r.GetInt32(2),
							Name = r.GetNullableString(3),
							Price = (double)(r.GetNullableDecimal(4) ?? 0),
							Quantity = (long)r.GetDecimal(5)
						};
						l.Add(m);
					}
				}
				// Personal rows come first, then corporation rows. The two sets are not merged, so
				// the same key can appear twice.
				return l;
			}
		}

		/// <summary>
		/// Same as the location variant but without the location key, so Id holds the issuer or
		/// issuer corporation.
		/// </summary>
		internal List<ContractPivotModel> GetBuyContractsPivotClientItemType(int acceptorId, DateTime from, DateTime to)
		{
			using (var con = new SqlCeConnection(_connectionString))
			{
				con.Open();

				SqlCeCommand dbc = con.CreateCommand();
				dbc.CommandText = "select C.IssuerId, CI.TypeId, T.TypeName, " +
					"SUM(CAST(CI.EstimatedUnitPrice AS numeric(38,2))* CI.Quantity), SUM(CAST(CI.Quantity as numeric(38,2))) " +
					"from Contracts C " +
					"left join ContractItems CI on CI.ContractId = C.ContractId " +
					"left join Types T on T.TypeId = CI.TypeId " +
					"where C.ForCorporation=0 and C.AcceptorId=@buyer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to and CI.TypeId is not null " +
					"group by C.IssuerId, CI.TypeId, T.TypeName";
				dbc.Parameters.AddWithValue("@buyer", acceptorId);
				dbc.Parameters.AddWithValue("@from", from);
				dbc.Parameters.AddWithValue("@to", to);

				List<ContractPivotModel> l = new List<ContractPivotModel>();
				using (SqlCeDataReader r = dbc.ExecuteReader())
				{
					while (r.Read())
					{
						// IssuerId is read as Int32 into the Int64-capable Id.
						ContractPivotModel m = new ContractPivotModel
						{
							Id = r.GetInt32(0),
							SecondaryId = r.GetInt32(1),
							Name = r.GetNullableString(2),
							Price = (double)(r.GetNullableDecimal(3) ?? 0),
							Quantity = (long)r.GetDecimal(4)
						};
						l.Add(m);
					}
				}
				// Corporation contracts are grouped by the issuing corporation instead of the
				// issuing character.
				dbc.CommandText = "select C.IssuerCorporationId, CI.TypeId, T.TypeName, " +
					"SUM(CAST(CI.EstimatedUnitPrice AS numeric(38,2))* CI.Quantity), SUM(CAST(CI.Quantity as numeric(38,2))) " +
					"from Contracts C " +
					"left join ContractItems CI on CI.ContractId = C.ContractId " +
					"left join Types T on T.TypeId = CI.TypeId " +
					"where C.ForCorporation=1 and C.AcceptorId=@buyer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to and CI.TypeId is not null " +
					"group by C.IssuerCorporationId, CI.TypeId, T.TypeName";
				using (SqlCeDataReader r = dbc.ExecuteReader())
				{
					while (r.Read())
					{
						ContractPivotModel m = new ContractPivotModel
						{
							Id = r.GetInt32(0),
							SecondaryId = r.GetInt32(1),
							Name = r.GetNullableString(2),
							Price = (double)(r.GetNullableDecimal(3) ?? 0),
							Quantity = (long)r.GetDecimal(4)
						};
						l.Add(m);
					}
				}
				return l;
			}
		}

		/// <summary>
		/// Sums contract-level Price and Volume per acceptor for contracts issued by issuerId.
		/// There is no item join, so Name, SecondaryId and Quantity stay at their defaults.
		/// </summary>
		internal List<ContractPivotModel> GetSellContractsPivotClient(int issuerId, DateTime from, DateTime to)
		{
			using (var con = new SqlCeConnection(_connectionString))
			{
				con.Open();

				SqlCeCommand dbc = con.CreateCommand();
				dbc.CommandText = "select C.AcceptorId, SUM(C.Price) as Price, SUM(C.Volume) as Volume from Contracts C " +
					"where C.ForCorporation=0 and C.IssuerId=@issuer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to " +
					"group by C.AcceptorId";
				dbc.Parameters.AddWithValue("@issuer", issuerId);
				dbc.Parameters.AddWithValue("@from", from);
				dbc.Parameters.AddWithValue("@to", to);

				List<ContractPivotModel> l = new List<ContractPivotModel>();
				using (SqlCeDataReader r = dbc.ExecuteReader())
				{
					while (r.Read())
					{
						// GetDouble expects the summed Price and Volume columns to come back as
						// floating point. Rows carry no flag saying which of the two queries
						// produced them.
						ContractPivotModel m = new ContractPivotModel
						{
							Id = r.GetInt32(0),
							Price = r.GetDouble(1),
							Volume = r.GetDouble(2)
						};
						l.Add(m);
					}
				}
				// The same issuerId value is compared with IssuerCorporationId here, so one id
				// serves both the personal and corporation queries.
				dbc.CommandText = "select C.AcceptorId, SUM(C.Price) as Price, SUM(C.Volume) as Volume from Contracts C " +
					"where C.ForCorporation=1 and C.IssuerCorporationId=@issuer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to " +
					"group by C.AcceptorId";
				using (SqlCeDataReader r = dbc.ExecuteReader())
				{
					while (r.Read())
					{
						ContractPivotModel m = new ContractPivotModel
						{
							Id = r.GetInt32(0),
							Price = r.GetDouble(1),
							Volume = r.GetDouble(2)
						};
						l.Add(m);
					}
				}
				return l;
			}
		}

		/// <summary>
		/// Item-level sell pivot: per acceptor and item type, summing estimated item values rather
		/// than the contract Price used by GetSellContractsPivotClient.
		/// </summary>
		internal List<ContractPivotModel> GetSellContractsPivotClientItemType(int issuerId, DateTime from, DateTime to)
		{
			using (var con = new SqlCeConnection(_connectionString))
			{
				con.Open();

				SqlCeCommand dbc = con.CreateCommand();
				// The item type filter and the left joins behave as in the buy pivots, so only
				// contracts with items contribute.
				dbc.CommandText = "select C.AcceptorId, CI.TypeId, T.TypeName, " +
					"SUM(CAST(CI.EstimatedUnitPrice AS numeric(38,2))* CI.Quantity), SUM(CAST(CI.Quantity as numeric(38,2))) " +
					"from Contracts C " +
					"left join ContractItems CI on CI.ContractId = C.ContractId " +
					"left join Types T on T.TypeId = CI.TypeId " +
					"where C.ForCorporation=0 and C.IssuerId=@issuer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to and CI.TypeId is not null " +
					"group by C.AcceptorId, CI.TypeId, T.TypeName";
				dbc.Parameters.AddWithValue("@issuer", issuerId);
				dbc.Parameters.AddWithValue("@from", from);
				dbc.Parameters.AddWithValue("@to", to);

				List<ContractPivotModel> l = new List<ContractPivotModel>();
				using (SqlCeDataReader r = dbc.ExecuteReader())
				{
					while (r.Read())
					{
						ContractPivotModel m = new ContractPivotModel
						{
							Id = r.GetInt32(0),
							SecondaryId = r.GetInt32(1),
							Name = r.GetNullableString(2),
							Price = (double)(r.GetNullableDecimal(3) ?? 0),
							Quantity = (long)r.GetDecimal(4)
						};
						l.Add(m);
					}
				}
				// Corporation-issued contracts are grouped by acceptor as well, so a client that
				// bought from both the character and the corporation appears in two rows per type.
				dbc.CommandText = "select C.AcceptorId, CI.TypeId, T.TypeName, " +
					"SUM(CAST(CI.EstimatedUnitPrice AS numeric(38,2))* CI.Quantity), SUM(CAST(CI.Quantity as numeric(38,2))) " +
					"from Contracts C " +
					"left join ContractItems CI on CI.ContractId = C.ContractId " +
					"left join Types T on T.TypeId = CI.TypeId " +
					"where C.ForCorporation=1 and C.IssuerCorporationId=@issuer and C.Type=1 and C.Status=4 and DateCompleted>=@from and DateCompleted<@to and CI.TypeId is not null " +
					"group by C.AcceptorId, CI.TypeId, T.TypeName";
				using (SqlCeDataReader r = dbc.ExecuteReader())
				{
					while (r.Read())
					{
						// The mapping matches the first query, so callers can treat both halves of
						// the list alike.
						ContractPivotModel m = new ContractPivotModel
						{
							Id = r.GetInt32(0),
							SecondaryId = r.GetInt32(1),
							Name = r.GetNullableString(2),
							Price = (double)(r.GetNullableDecimal(3) ?? 0),
							Quantity = (long)r.GetDecimal(4)
						};
						l.Add(m);
					}
				}
				// The connection closes when the using block exits, after both readers have been
				// fully consumed.
				return l;
			}
		}
	}
}
