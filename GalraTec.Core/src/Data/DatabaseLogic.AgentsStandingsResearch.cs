/*
 * Moves agent, research, loyalty-point, standing and asset data between in-memory collections and
 * a SQL Server Compact database. Every method except SetupAssetsTable opens its own connection and
 * closes it in a finally block. The import methods write parsed static-data dictionaries into
 * Agents and AgentsResearch through updatable table-direct result sets. The Update methods
 * reconcile one character's or owner's rows: they load the incoming list into a dictionary, update
 * the stored rows that match, and insert whatever is left. The read methods run joined SELECTs and
 * map columns by ordinal, so those selecting with * depend on each table's column order.
 */
namespace GalraTec.Core.Data;

using GalraTec.Core.Models;
using GalraTec.Core.Sde.YamlModels;
using EsiSharp;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.SqlTypes;
using System.Linq;
using WarehouseRecord = GalraTec.Core.Models.WarehouseRecord;

internal partial class DatabaseLogic {

	/// <summary>
	/// Upserts into Agents each entry that has agent data, by primary-key seek, and rebuilds
	/// AgentsResearch from the entries' skills. Entries whose agent is null are skipped, their
	/// skills included. Agents rows absent from the dictionary are left untouched.
	/// </summary>
	internal void ImportNpcCharacters_New(Dictionary<int, NpcCharactersYaml_New> agents) {
		var conn = new SqlCeConnection(_connectionString);
		try {
			conn.Open();
			var cmdDelRes = conn.CreateCommand();
			// AgentsResearch is emptied first, so the skill rows below can be inserted without
			// checking for existing ones.
			cmdDelRes.CommandText = "DELETE AgentsResearch";
			cmdDelRes.ExecuteNonQuery();
			// The same command is then reused as a table-direct cursor over Agents ordered by
			// PK_Agents, which the Seek below requires.
			cmdDelRes.CommandType = CommandType.TableDirect;
			cmdDelRes.CommandText = "Agents";
			cmdDelRes.IndexName = "PK_Agents";
			var cmdTI = conn.CreateCommand();
			cmdTI.CommandType = CommandType.TableDirect;
			cmdTI.CommandText = "AgentsResearch";
			cmdTI.IndexName = "PK_AgentsResearch";

			{
				using var rs = cmdDelRes.ExecuteResultSet(ResultSetOptions.Updatable);
				using var rt = cmdTI.ExecuteResultSet(ResultSetOptions.Updatable);
				foreach (var kvp in agents) {
					var id = kvp.Key;
					var npc = kvp.Value;
					var a = npc.agent;
					if (a != null)	{
						// Seek positions on the row whose key equals id, and Read makes it current
						// so the Set calls apply to it. Columns 1 to 7 are agent type,
						// corporation, division, locator flag, level, location and English name,
						// the same ordinals GetResearchAgents reads back.
						if (rs.Seek(DbSeekOptions.FirstEqual, id) && rs.Read()) {
							rs.SetByte(1, a.agentTypeID);
							rs.SetInt32(2, npc.corporationID);
							rs.SetByte(3, a.divisionID);
							rs.SetBoolean(4, a.isLocator);
							rs.SetByte(5, a.level);
							rs.SetInt32(6, npc.locationID);
							rs.SetString(7, npc.name.en);
							rs.Update();
						}
						else {
							// No row exists for this id yet, so a new record carrying the key in
							// column 0 is inserted.
							var rd = rs.CreateRecord();
							rd.SetInt32(0, id);
							rd.SetByte(1, a.agentTypeID);
							rd.SetInt32(2, npc.corporationID);
							rd.SetByte(3, a.divisionID);
							rd.SetBoolean(4, a.isLocator);
							rd.SetByte(5, a.level);
							rd.SetInt32(6, npc.locationID);
							rd.SetString(7, npc.name.en);
							rs.Insert(rd);
						}
						if (npc.skills != null) {
							foreach (var ts in npc.skills) {
								var rd = rt.CreateRecord();
								rd.SetInt32(0, id);
								rd.SetInt32(1, ts.typeID);
								rt.Insert(rd);
							}
						}
					}
				}
			}
		}
		finally {
			conn.Close();
		}
	}

	/// <summary>
	/// Rebuilds AgentsResearch alone: the table is cleared, then one row of agent id and skill type
	/// id is inserted per skill of each entry, with no seek because the table starts empty.
	/// </summary>
	internal void ImportResearchAgents(Dictionary<int, ResearchAgentYaml> researchAgents) {
		var conn = new SqlCeConnection(_connectionString);
		try {
			conn.Open();
			var cmdDelRes = conn.CreateCommand();
			cmdDelRes.CommandText = "DELETE AgentsResearch";
			cmdDelRes.ExecuteNonQuery();
			cmdDelRes.CommandType = CommandType.TableDirect;
			cmdDelRes.CommandText = "AgentsResearch";
			cmdDelRes.IndexName = "PK_AgentsResearch";
			using (var rt = cmdDelRes.ExecuteResultSet(ResultSetOptions.Updatable)) {
				foreach (var kvp in researchAgents) {
					foreach (var ts in kvp.Value.skills) {
						var rd = rt.CreateRecord();
						rd.SetInt32(0, kvp.Key);
						rd.SetInt32(1, ts.typeID);
						rt.Insert(rd);
					}
				}
			}
		}
		finally {
			conn.Close();
		}
	}

	/// <summary>
	/// Reconciles one character's loyalty-point rows with lpList, keyed by corporation. Duplicate
	/// corporation ids in lpList make Dictionary.Add throw before any connection is opened.
	/// </summary>
	internal void UpdateAgents(List<LoyaltyPoints> lpList, int characterId) {
		var records = new Dictionary<long, LoyaltyPoints>();
		foreach (var lp in lpList) {
			records.Add(lp.CorporationId, lp);
		}
		var conn = new SqlCeConnection(_connectionString);
		try {
			conn.Open();
			var cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.TableDirect;
			cmd.CommandText = "LoyaltyPoints";
			cmd.IndexName = "IDX_Loyalty_Character";
			// Match limits the cursor to the rows whose IDX_Loyalty_Character key equals
			// characterId.
			cmd.SetRange(DbRangeOptions.Match, new object[] { characterId }, null);
			using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
			if (rs.HasRows) {
				while (rs.Read()) {
					var cid = rs.GetInt32(1);
					if (records.TryGetValue(cid, out var item)) {
						rs.SetInt32(1, item.CorporationId);
						rs.SetInt32(2, item.Points);
					}
					else {
						// A corporation missing from lpList keeps its row, with points reset to
						// zero instead of being deleted. Example: stored corporations 10 with 5
						// points and 20 with 7, and an lpList holding 10 with 9 and 30 with 4, end
						// as 10 with 9, 20 with 0, and a new row for 30 with 4.
						rs.SetInt32(2, 0);
					}
					rs.Update();
					// Whatever remains in records after the scan has no stored row and is inserted
					// below.
					records.Remove(cid);
				}
			}
			foreach (var record in records.Values) {
				var rec = rs.CreateRecord();
				rec.SetInt32(0, characterId);
				rec.SetInt32(1, record.CorporationId);
				rec.SetInt32(2, record.Points);
				rs.Insert(rec);
			}
		}
		finally {
			conn.Close();
		}
	}

	/// <summary>
	/// Returns the character's loyalty rows with corporation and faction names from left joins, so
	/// rows without a matching corporation or faction still appear. Ordinals 3 and 4 assume
	/// LoyaltyPoints has exactly three columns before the joined names.
	/// </summary>
	internal List<LoyaltyPointModel> GetAgents(int characterId) {
		var conn = new SqlCeConnection(_connectionString);
		try {
			conn.Open();
			var cmd = conn.CreateCommand();
			cmd.CommandText = "select t1.*, t2.Name as Corporation, t3.Name as Faction from LoyaltyPoints t1 left join Corporations t2 on t2.CorporationId = t1.CorporationId left join Factions t3 on t3.FactionId = t2.FactionId where t1.CharacterId=@id";
			cmd.Parameters.AddWithValue("@id", characterId);
			var result = new List<LoyaltyPointModel>();
			using (var reader = cmd.ExecuteReader()) {
				while (reader.Read()) {
					var item = new LoyaltyPointModel {
						CharacterId = reader.GetInt32(0),
						CorporationId = reader.GetInt32(1),
						Points = reader.GetInt32(2),
						Corporation = reader.GetNullableString(3),
						Faction = reader.GetNullableString(4),
					};
					result.Add(item);
				}
			}
			return result;
		}
		finally {
			conn.Close();
		}
	}

	/// <summary>
	/// Synchronises the character's CharacterResearch rows with research, keyed by agent. Matches
	/// are overwritten, stored rows not in the list are deleted, and new agents are inserted.
	/// Duplicate agent ids in research make Dictionary.Add throw.
	/// </summary>
	internal void UpdateCharacterResearch(int characterId, List<ResearchAgent> research) {
		var records = new Dictionary<int, ResearchAgent>();
		foreach (var r in research) {
			records.Add(r.AgentId, r);
		}
		var conn = new SqlCeConnection(_connectionString);
		try {
			conn.Open();
			var cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.TableDirect;
			cmd.CommandText = "CharacterResearch";
			cmd.IndexName = "PK_CharacterResearch";
			// The composite key of character and agent is bounded from agent 0 to Int32.MaxValue
			// inclusive, so only this character's rows with non-negative agent ids are visited.
			cmd.SetRange(DbRangeOptions.InclusiveStart | DbRangeOptions.InclusiveEnd, new object[] { characterId, 0 }, new object[] { characterId, SqlInt32.MaxValue });
			using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
			while (rs.Read()) {
				var agentId = rs.GetInt32(1);
				if (records.TryGetValue(agentId, out var item)) {
					rs.SetFloat(2, item.PointsPerDay);
					rs.SetFloat(3, item.RemainderPoints);
					rs.SetInt32(4, item.SkillTypeId);
					rs.SetDateTime(5, item.StartedAt);
					rs.Update();
					records.Remove(agentId);
				}
				else {
					rs.Delete();
				}
			}
			foreach (var record in records.Values) {
				var rec = rs.CreateRecord();
				rec.SetInt32(0, characterId);
				rec.SetInt32(1, record.AgentId);
				rec.SetFloat(2, record.PointsPerDay);
				rec.SetFloat(3, record.RemainderPoints);
				rec.SetInt32(4, record.SkillTypeId);
				rec.SetDateTime(5, record.StartedAt);
				rs.Insert(rec);
			}
		}
		catch (Exception) {
			throw;
		}
		finally {
			conn.Close();
		}
	}

	/// <summary>
	/// Follows the same reconcile-and-delete pattern as UpdateCharacterResearch, keyed by the
	/// source id in column 1. An existing row only gets its standing value refreshed; the source
	/// type in column 2 is written only on insert.
	/// </summary>
	internal void UpdateStandings(int ownerId, List<StandingRecord> standings) {
		var records = new Dictionary<int, StandingRecord>();
		foreach (var r in standings) {
			records.Add(r.FromId, r);
		}
		var conn = new SqlCeConnection(_connectionString);
		try {
			conn.Open();
			var cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.TableDirect;
			cmd.CommandText = "Standings";
			cmd.IndexName = "PK_Standings";
			cmd.SetRange(DbRangeOptions.InclusiveStart | DbRangeOptions.InclusiveEnd, new object[] { ownerId, 0 }, new object[] { ownerId, SqlInt32.MaxValue });
			using var rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
			while (rs.Read()) {
				var sid = rs.GetInt32(1);
				if (records.TryGetValue(sid, out var item)) {
					rs.SetFloat(3, item.Standing);
					rs.Update();
					records.Remove(sid);
				}
				else {
					rs.Delete();
				}
			}
			foreach (var record in records.Values) {
				var rec = rs.CreateRecord();
				rec.SetInt32(0, ownerId);
				rec.SetInt32(1, record.FromId);
				rec.SetByte(2, (byte)record.FromType);
				rec.SetFloat(3, record.Standing);
				rs.Insert(rec);
			}
		}
		catch (Exception) {
			throw;
		}
		finally {
			conn.Close();
		}
	}

	/// <summary>
	/// Runs three queries on one command, reusing the owner parameter, because each source type
	/// joins a different name table: type 3 against Factions, 2 against Corporations and 1 against
	/// Agents. The list comes back in that order, and standings with any other FromType are not
	/// returned.
	/// </summary>
	internal List<StandingModel> GetStandings(int ownerId) {
		var conn = new SqlCeConnection(_connectionString);
		try {
			conn.Open();
			var cmd = conn.CreateCommand();
			var st = new List<StandingModel>();
			cmd.CommandText = "select S.*, F.Name from Standings S left join Factions F on F.FactionId = S.FromId where S.OwnerId = @owner and S.FromType = 3";
			cmd.Parameters.AddWithValue("owner", ownerId);
			using (var reader = cmd.ExecuteReader()) {
				while (reader.Read()) {
					// Column 0, the owner id, is skipped; the name sits at ordinal 4, after the
					// four Standings columns.
					var item = new StandingModel {
						FromId = reader.GetInt32(1),
						FromType = (StandingSourceType)reader.GetByte(2),
						BaseStanding = reader.GetFloat(3),
						Name = reader.GetNullableString(4),
					};
					st.Add(item);
				}
			}
			cmd.CommandText = "select S.*, C.Name from Standings S left join Corporations C on C.CorporationId = S.FromId where S.OwnerId = @owner and  S.FromType = 2";
			using (var reader = cmd.ExecuteReader()) {
				while (reader.Read()) {
					var item = new StandingModel {
						FromId = reader.GetInt32(1),
						FromType = (StandingSourceType)reader.GetByte(2),
						BaseStanding = reader.GetFloat(3),
						Name = reader.GetNullableString(4),
					};
					st.Add(item);
				}
			}
			cmd.CommandText = "select S.*, A.Name from Standings S left join Agents A on A.AgentId = S.FromId where S.OwnerId = @owner and S.FromType = 1";
			using (var reader = cmd.ExecuteReader()) {
				while (reader.Read()) {
					var item = new StandingModel {
						FromId = reader.GetInt32(1),
						FromType = (StandingSourceType)reader.GetByte(2),
						BaseStanding = reader.GetFloat(3),
						Name = reader.GetNullableString(4),
					};
					st.Add(item);
				}
			}
			return st;
		}
		catch (Exception) {
			throw;
		}
		finally {
			conn.Close();
		}
	}

	/// <summary>
	/// Loads the character's research rows with agent, skill, station, corporation and region
	/// names. The region is reached through the agent's station, so an agent whose location matches
	/// no Stations row gets a null location name, system and region.
	/// </summary>
	internal List<ResearchModel> GetCharacterResearch(int characterId) {
		var conn = new SqlCeConnection(_connectionString);
		try {
			conn.Open();
			var cmd = conn.CreateCommand();
			cmd.CommandText = "select R.*, A.Name, T.TypeName, A.LocationId, S.Name, S.SystemId, A.Level, C.Name, O.Name from CharacterResearch R left join Types T on T.TypeId = R.SkillTypeId left join Agents A on A.AgentId = R.AgentId left join Stations S on S.StationId = A.LocationId left join Corporations C on C.CorporationId = A.CorporationId left join Regions O on O.RegionId = S.RegionId where R.CharacterId=@owner";
			cmd.Parameters.AddWithValue("@owner", characterId);
			var result = new List<ResearchModel>();
			using (var reader = cmd.ExecuteReader()) {
				while (reader.Read()) {
					var item = new ResearchModel {
						AgentId = reader.GetInt32(1),
						PointsPerDay = reader.GetFloat(2),
						RemainderPoints = reader.GetFloat(3),
						SkillTypeId = reader.GetInt32(4),
						StartedAt = reader.GetDateTime(5),
						AgentName = reader.GetNullableString(6),
						SkillName = reader.GetNullableString(7),
						LocationId = reader.GetNullableInt(8),
						LocationName = reader.GetNullableString(9),
						SystemId = reader.GetNullableInt(10),
						Level = reader.GetNullableByte(11),
						Corporation = reader.GetNullableString(12),
						Region = reader.GetNullableString(13),
					};
					// Projects the accrued points to now as the remainder plus the daily rate
					// times the elapsed days, treating StartedAt as UTC. Example: a remainder of
					// 100, a rate of 50 and a start 2.5 days ago give 100 + 50 × 2.5 = 225.
					item.CurrentPoints = item.RemainderPoints + item.PointsPerDay * (DateTime.UtcNow - item.StartedAt).TotalDays;
					result.Add(item);
				}
			}
			return result;
		}
		catch (Exception) {
			throw;
		}
		finally {
			conn.Close();
		}
	}

	/// <summary>
	/// Builds research agents in two passes. The first query loads agents of the given type into a
	/// dictionary keyed by agent id; the second attaches every AgentsResearch row to its agent as a
	/// skill id mapped to a skill name.
	/// </summary>
	internal List<ResearchAgentModel> GetResearchAgents() {
		var conn = new SqlCeConnection(_connectionString);
		try {
			conn.Open();
			var cmd = conn.CreateCommand();
			cmd.CommandText = "select A.*, S.Name, S.SystemId, C.Name, R.Name from Agents A left join Stations S on S.StationId = A.LocationId left join Corporations C on C.CorporationId = A.CorporationId left join Regions R on R.RegionId = S.RegionId where A.AgentType=@agentType";
			cmd.Parameters.AddWithValue("agentType", (byte)4);
			var result = new Dictionary<int, ResearchAgentModel>();
			using (var reader = cmd.ExecuteReader()) {
				while (reader.Read()) {
					var item = new ResearchAgentModel {
						AgentId = reader.GetInt32(0),
						CorporationId = reader.GetInt32(2),
						Division = (NpcCorpDivisions)reader.GetByte(3),
						Level = reader.GetByte(5),
						LocationId = reader.GetInt32(6),
						AgentName = reader.GetNullableString(7),
						LocationName = reader.GetNullableString(8),
						SystemId = reader.GetNullableInt(9),
						Corporation = reader.GetNullableString(10),
						Region = reader.GetNullableString(11),
					};
					item.ResearchTopics = new Dictionary<int, string>();
					result.Add(item.AgentId, item);
				}
			}
			cmd.CommandText = "select A.*, T.TypeName from AgentsResearch A left join Types T on T.TypeId = A.SkillId";
			// The second query takes no parameters, so the leftover agentType parameter is
			// cleared.
			cmd.Parameters.Clear();
			using (var reader = cmd.ExecuteReader()) {
				while (reader.Read()) {
					var agentId = reader.GetInt32(0);
					// Research rows for agents the first query did not load are ignored. A
					// repeated skill id for one agent makes Dictionary.Add throw.
					if (result.TryGetValue(agentId, out var item)) {
						var skillId = reader.GetInt32(1);
						var skillName = reader.GetNullableString(2);
						item.ResearchTopics.Add(skillId, skillName);
					}
				}
			}
			return result.Values.ToList();
		}
		catch (Exception) {
			throw;
		}
		finally {
			conn.Close();
		}
	}

	/// <summary>
	/// Works on the caller's open connection and leaves it open. It drops CharacterAssets if
	/// present and creates Assets with its primary key and both indexes when Assets is absent.
	/// Otherwise it only adds IDX_Assets_Type if that index is missing.
	/// </summary>
	void SetupAssetsTable(SqlCeConnection conn) {
		var cmd = conn.CreateCommand();
		cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CharacterAssets'";
		var res = (int)cmd.ExecuteScalar();
		if (res > 0) {
			cmd.CommandText = "DROP TABLE CharacterAssets";
			cmd.ExecuteNonQuery();
		}
		cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Assets'";
		res = (int)cmd.ExecuteScalar();
		if (res != 1) {
			cmd.CommandText = "CREATE TABLE Assets (" +
						"ItemId BIGINT NOT NULL," +
						"OwnerId INT NOT NULL," +
						"TypeId INT NOT NULL," +
						"LocationId BIGINT NOT NULL," +
						"LocationFlag TINYINT NOT NULL," +
						"LocationType TINYINT NOT NULL," +
						"Quantity INT NOT NULL," +
						"IsSingleton BIT NOT NULL," +
						"IsBlueprintCopy BIT," +
						"Name NVARCHAR(100), " +
						"CONSTRAINT PK_Assets PRIMARY KEY (ItemId))";
			cmd.ExecuteNonQuery();
			cmd.CommandText = "CREATE INDEX IDX_Assets_Owner ON Assets(OwnerId)";
			cmd.ExecuteNonQuery();
			cmd.CommandText = "CREATE INDEX IDX_Assets_Type ON Assets(TypeId)";
			cmd.ExecuteNonQuery();
		}
		else {
			cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_NAME = 'IDX_Assets_Type'";
			res = (int)cmd.ExecuteScalar();
			if (res != 1) {
				cmd.CommandText = "CREATE INDEX IDX_Assets_Type ON Assets(TypeId)";
				cmd.ExecuteNonQuery();
			}
		}
	}

	/// <summary>
	/// Lists non-singleton stacks of typeId with their quantity and the location reached by
	/// following containers up to two levels. That covers stacks placed directly at a Locations
	/// entry, inside one container, or inside a container within a container; anything nested
	/// deeper is not returned.
	/// </summary>
	internal List<WarehouseRecord> GetWarehouseRecords(int typeId, int? owner = null, int? systemId = null) {
		var conn = new SqlCeConnection(_connectionString);
		try {
			conn.Open();
			var cmd = conn.CreateCommand();
			// The owner filter is bound as a parameter only when it is requested, while systemId
			// is written into the SQL text as an integer.
			if (owner.HasValue) {
				cmd.Parameters.AddWithValue("@owner", owner.Value);
			}
			// Casting to BIGINT makes the summed column a 64-bit value that cannot overflow Int32
			// and that GetInt64 reads below.
			var selectClause = @"select A.ItemId, A.OwnerId, L.LocationId, L.SystemId, SUM(CAST(A.Quantity AS BIGINT)) as Quantity from Assets A";
			var andClause = @" where A.TypeId = @typeId and A.IsSingleton = 0" +
				(owner.HasValue ? " and A.OwnerId = @owner" : string.Empty) +
				(systemId.HasValue ? $" and L.SystemId = {systemId.Value}" : string.Empty) +
				" group by A.ItemId, A.OwnerId, L.LocationId, L.SystemId";
			var res = new Dictionary<long, WarehouseRecord>();
			cmd.Parameters.AddWithValue("@typeId", typeId);
			// top level
			cmd.CommandText = selectClause +
				" join Locations L on L.LocationId = A.LocationId" +
				andClause;
			var r = cmd.ExecuteReader();
			while (r.Read()) {
				var item = new WarehouseRecord() {
					ItemId = r.GetInt64(0),
					OwnerId = r.GetInt32(1),
					LocationId = r.GetInt64(2),
					SystemId = r.GetInt32(3),
					Quantity = r.GetInt64(4),
				};
				res.Add(item.ItemId, item);
			}
			// In the second pass the stack sits in container P, and the location comes from P's
			// own LocationId. TryAdd keeps any record already found for the same item by an
			// earlier pass.
			cmd.CommandText = selectClause +
				" join Assets P on P.ItemId = A.LocationId" +
				" join Locations L on L.LocationId = P.LocationId" +
				andClause;
			r = cmd.ExecuteReader();
			while (r.Read()) {
				var item = new WarehouseRecord() {
					ItemId = r.GetInt64(0),
					OwnerId = r.GetInt32(1),
					LocationId = r.GetInt64(2),
					SystemId = r.GetInt32(3),
					Quantity = r.GetInt64(4),
				};
				res.TryAdd(item.ItemId, item);
			}
			// The third pass adds one more container level, PP. The reported LocationId and
			// SystemId are those of the location holding the outermost container.
			cmd.CommandText = selectClause +
				" join Assets P on P.ItemId = A.LocationId" +
				" join Assets PP on PP.ItemId = P.LocationId" +
				" join Locations L on L.LocationId = PP.LocationId" +
				andClause;
			r = cmd.ExecuteReader();
			while (r.Read()) {
				var item = new WarehouseRecord() {
					ItemId = r.GetInt64(0),
					OwnerId = r.GetInt32(1),
					LocationId = r.GetInt64(2),
					SystemId = r.GetInt32(3),
					Quantity = r.GetInt64(4),
				};
				res.TryAdd(item.ItemId, item);
			}
			return res.Values.ToList();
		}
		finally {
			conn.Close();
		}
	}
}
