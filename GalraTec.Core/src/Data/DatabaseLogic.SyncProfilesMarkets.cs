using System.Data;
using System.Data.SqlServerCe;
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.Utils;

namespace GalraTec.Core.Data
{
	internal partial class DatabaseLogic
	{
		#region Private Market Options

		internal List<SyncPrivateMarketModel> GetPrivateMarkets()
		{
			using SqlCeConnection cn = new(_connectionString);
			cn.Open();
			SqlCeCommand command = cn.CreateCommand();
			// P.* must stay four columns wide (StructureId, AuthCharacterId, SystemId, RegionId),
			// because the joined names are read from ordinal 4 onward. LastUpdated is matched on
			// S.StructureId, so a market with no Structures row gets a null LastUpdated.
			command.CommandText = "SELECT P.*, S.Name, S.OwnerId, O.Name, C.Name, SYS.Name, R.Name, U.LastModified FROM SyncCustomMarkets P LEFT JOIN Structures S on S.StructureId = P.StructureId LEFT JOIN ResolvedNames O on O.Id = S.OwnerId LEFT JOIN Characters C on C.CharacterId = P.AuthCharacterId LEFT JOIN Systems SYS on SYS.SystemId = P.SystemId LEFT JOIN Regions R on R.RegionId = P.RegionId" +
				$" LEFT JOIN LastUpdated U on U.SyncGroup = {(int)SyncRegionExtendedEnum.WatchlistImportExport} AND U.SyncSet = S.StructureId AND U.SubSet = 0";
			List<SyncPrivateMarketModel> items = [];
			using SqlCeDataReader reader = command.ExecuteReader();
			while (reader.Read())
			{
				// OwnerId falls back to 0 when the structure or its owner is unknown.
				SyncPrivateMarketModel item = new()
				{
					StructureId = reader.GetInt64(0),
					AuthCharacterId = reader.GetInt32(1),
					SystemId = reader.GetInt32(2),
					RegionId = reader.GetInt32(3),
					Name = reader.GetNullableString(4),
					OwnerId = reader.GetNullableInt(5) ?? 0,
					Owner = reader.GetNullableString(6),
					AuthCharacter = reader.GetNullableString(7),
					System = reader.GetNullableString(8),
					Region = reader.GetNullableString(9),
					LastUpdated = reader.GetNullableDate(10)
				};
				items.Add(item);
			}
			return items;
		}

		internal List<NpcMarketModel> GetNpcMarketOptions()
		{
			using SqlCeConnection cn = new(_connectionString);
			cn.Open();
			SqlCeCommand command = cn.CreateCommand();
			// Only positive MarketIds below 70000000 are listed. Sell options use the station id
			// and buy options use its negation, so each station appears once, through its sell
			// option. LastUpdated is keyed on the region, so all markets in one region share a
			// single timestamp.
			command.CommandText = "SELECT S.*, C.Name, SYS.Name, R.Name, U.LastModified FROM Stations S INNER JOIN MarketOptions M on M.MarketId = S.StationId LEFT JOIN Corporations C on C.CorporationId = S.Owner LEFT JOIN Systems SYS on SYS.SystemId = M.SystemId LEFT JOIN Regions R on R.RegionId = M.RegionId" +
				$" LEFT JOIN LastUpdated U on U.SyncGroup = {(int)SyncRegionExtendedEnum.WatchlistRegionsMarketsOrders} AND U.SyncSet = M.RegionId AND U.SubSet = 0"
				+ " WHERE M.MarketId > 0 AND M.MarketId < 70000000";
			List<NpcMarketModel> items = [];
			using SqlCeDataReader reader = command.ExecuteReader();
			while (reader.Read())
			{
				// Stations columns come through S.*, so the joined names start at ordinal 15 only
				// while Stations has exactly 15 columns. Adding a column there shifts Owner,
				// System, Region and LastUpdated.
				NpcMarketModel item = new()
				{
					StationId = reader.GetInt32(0),
					Name = reader.GetString(1),
					OwnerId = reader.GetInt32(3),
					SystemId = reader.GetInt32(4),
					RegionId = reader.GetInt32(6),
					Owner = reader.GetNullableString(15),
					System = reader.GetNullableString(16),
					Region = reader.GetNullableString(17),
					LastUpdated = reader.GetNullableDate(18)
				};
				items.Add(item);
			}
			return items;
		}

		internal List<StationModel> GetStations(int systemId)
		{
			using SqlCeConnection cn = new(_connectionString);
			cn.Open();
			SqlCeCommand command = cn.CreateCommand();
			command.CommandText = "SELECT S.*, C.Name, SYS.Name, R.Name, T.TypeName FROM Stations S LEFT JOIN Corporations C ON C.CorporationId = S.Owner LEFT JOIN Systems SYS ON SYS.SystemId = S.SystemId LEFT JOIN Regions R ON R.RegionId = S.RegionId" +
				" LEFT JOIN Types T on T.TypeId = S.TypeId WHERE S.SystemId = @systemId";
			command.Parameters.AddWithValue("@systemId", systemId);
			List<StationModel> items = [];
			using SqlCeDataReader reader = command.ExecuteReader();
			while (reader.Read())
			{
				// Same ordinal rule as the NPC market query: the joined names start at 15 only
				// while Stations keeps its current width.
				StationModel item = new()
				{
					StationId = reader.GetInt32(0),
					Name = reader.GetString(1),
					TypeId = reader.GetInt32(2),
					OwnerId = reader.GetInt32(3),
					SystemId = reader.GetInt32(4),
					RegionId = reader.GetInt32(6),
					Owner = reader.GetNullableString(15),
					System = reader.GetNullableString(16),
					Region = reader.GetNullableString(17),
					TypeName = reader.GetNullableString(18),
				};
				items.Add(item);
			}
			return items;
		}

		/// <summary>
		/// The region sync is installed before the options, so an exception there adds no options.
		/// Buy is stored under the negated station id and sell under the station id itself. The
		/// delete methods remove this same pair. This method always returns true, and failures
		/// surface as exceptions.
		/// </summary>
		internal bool StoreNewNpcMarket(NpcMarketModel model)
		{
			// Forcibly update the region sync list and daily update flag
			InstallNpcMarketRegion(model);

			// Create a buy and sell market option
			MarketOptionModel buy = new()
			{
				MarketId = -model.StationId,
				DisplayName = model.Name + " Buy",
				BuyOrders = true,
				OwnerId = model.OwnerId,
				SystemId = model.SystemId,
				RegionId = model.RegionId,
				ShowInBuy = true,
				ShowInSell = true
			};
			AddMarketOption(buy);

			MarketOptionModel sell = new()
			{
				MarketId = model.StationId,
				DisplayName = model.Name + " Sell",
				BuyOrders = false,
				OwnerId = model.OwnerId,
				SystemId = model.SystemId,
				RegionId = model.RegionId,
				ShowInBuy = true,
				ShowInSell = true
			};
			AddMarketOption(sell);

			return true;
		}

		/// <summary>
		/// Adds the General_PlayerOwnedMarket module for this structure to every profile, carrying
		/// the market's auth character. The profile reader and the updatable module set run on the
		/// same open connection.
		/// </summary>
		private void InstallPrivateMarket(SyncPrivateMarketModel model)
		{
			/*
			 * The private market system, just like the npc systems, relies on profiles and modules, but because the watchlists
			 * are stored in the database and not the config file we'll need to do individual inserts instead of syncing the entire
			 * list of options
			*/
			using SqlCeConnection cn = new(_connectionString);
			cn.Open();
			SqlCeCommand cmd = cn.CreateCommand();
			SqlCeCommand modCmd = cn.CreateCommand();

			cmd.CommandType = CommandType.TableDirect;
			cmd.CommandText = "SyncProfiles";
			cmd.IndexName = "PK_SyncProfiles";

			modCmd.CommandType = CommandType.TableDirect;
			modCmd.CommandText = "SyncModules";
			modCmd.IndexName = "PK_SyncModules";

			using SqlCeDataReader reader = cmd.ExecuteReader();
			using SqlCeResultSet resultSet = modCmd.ExecuteResultSet(ResultSetOptions.Updatable);
			while (reader.Read())
			{
				short profileId = reader.GetInt16(0);
				StoreSyncModule(resultSet, profileId, SyncModulesEnum.General_PlayerOwnedMarket, model.StructureId, true, default(SyncFrequencyEnum), model.AuthCharacterId);
			}
		}

		/// <summary>
		/// Adds a General_NpcMarketInRegion module, keyed by region id, to every profile that lacks
		/// one.
		/// </summary>
		private void InstallNpcMarketRegion(NpcMarketModel model)
		{
			/*
			 * The market system in GalraTec doesn't technically know about NPC stations: instead, it knows about regions
			 * Selecting a market therefore, just internally triggers updating the orders for that region
			 *
			 * The way the sync system works is that it uses a combination of PROFILE and MODULES that must line up
			 * The selected profile determines when and how frequent to sync, and the selected modules determine what to sync
			 * We can either use the pre-defined KEY EVE REGIONS modules to sync key regions, or modify an existing profile
			 * In the case where part of the hub share a region with another key hub, the "system" profile must be used instead
			*/
			using SqlCeConnection cn = new(_connectionString);
			cn.Open();
			SqlCeCommand cmd = cn.CreateCommand();
			SqlCeCommand modCmd = cn.CreateCommand();

			cmd.CommandType = CommandType.TableDirect;
			cmd.CommandText = "SyncProfiles";
			cmd.IndexName = "PK_SyncProfiles";

			modCmd.CommandType = CommandType.TableDirect;
			modCmd.CommandText = "SyncModules";
			modCmd.IndexName = "PK_SyncModules";

			using SqlCeDataReader reader = cmd.ExecuteReader();
			using SqlCeResultSet resultSet = modCmd.ExecuteResultSet(ResultSetOptions.Updatable);
			while (reader.Read())
			{
				short profileId = reader.GetInt16(0);
				// The seek values follow the PK_SyncModules key order: profile, module, subject.
				if (!resultSet.Seek(DbSeekOptions.FirstEqual, profileId, (short)SyncModulesEnum.General_NpcMarketInRegion, model.RegionId))
				{
					// Only add the sync module if it doesn't already exist
					// If it does exist it doesn't matter if it's disabled, because the market still needs to update the option
					StoreSyncModule(resultSet, profileId, SyncModulesEnum.General_NpcMarketInRegion, model.RegionId, true, default(SyncFrequencyEnum));
				}
			}
		}

		internal void DeleteNpcMarketRegion(NpcMarketModel model)
		{
			SqlCeConnection cn = new(_connectionString);

			// Find out if this market belongs to a region that has other players
			HashSet<int> alternativeRegionMarkets = [];
			// GetNpcMarketOptions opens its own connection, and cn is opened only after the
			// early-return check.
			foreach (NpcMarketModel m in GetNpcMarketOptions())
			{
				// If this isn't one of the major market hubs, and isn't the one to be deleted
				if (Array.IndexOf(RegionLists.MajorTradeHubs, m.StationId) < 0 && m.StationId != model.StationId)
				{
					alternativeRegionMarkets.Add(m.RegionId);
				}
			}

			// If this market belongs to a region that is shared with other regions, don't remove the region sync
			if (alternativeRegionMarkets.Contains(model.RegionId))
			{
				// Only this market's buy and sell options are removed before returning.
				RemoveMarketOption(-model.StationId);
				RemoveMarketOption(model.StationId);
				return;
			}

			try
			{
				// Open database connection
				cn.Open();

				// Remove all sync modules that are for this market
				SqlCeCommand syncCmd = cn.CreateCommand();
				// This matches on SubjectId alone, so every profile and module whose subject is
				// this region id loses that row, not only the NPC market module.
				syncCmd.CommandText = "DELETE FROM SyncModules WHERE SubjectId = @regionId";
				syncCmd.Parameters.AddWithValue("@regionId", model.RegionId);
				syncCmd.ExecuteNonQuery();

				// Ensure the buy and sell market options for this market has been removed
				RemoveMarketOption(-model.StationId);
				RemoveMarketOption(model.StationId);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				cn.Close();
			}
		}

		internal void DeletePrivateMarket(long marketId)
		{
			SqlCeConnection cn = new(_connectionString);
			try
			{
				// Open database connection
				cn.Open();

				// Remove all custom syncs for this market
				SqlCeCommand cmd = cn.CreateCommand();
				cmd.CommandText = "DELETE FROM SyncCustomMarkets WHERE StructureId = @structureId";
				cmd.Parameters.AddWithValue("@structureId", marketId);
				cmd.ExecuteNonQuery();

				// Remove all sync modules that are for this market
				cmd.CommandText = "DELETE FROM SyncModules WHERE SubjectId = @structureId";
				cmd.ExecuteNonQuery();

				// Ensure the buy and sell market options for this market has been removed
				RemoveMarketOption(-marketId);
				RemoveMarketOption(marketId);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				cn.Close();
			}
		}
		#endregion Private Market Options

		#region Custom SyncGroups

		internal bool StoreNewSyncProfile(SyncProfileModel profile)
		{
			// Open database connection
			using SqlCeConnection cn = new(_connectionString);
			cn.Open();

			// Create a profile id that is unique from the pre-defined ones
			SqlCeCommand cmd = cn.CreateCommand();
			cmd.CommandText = "SELECT MAX(ProfileId) FROM SyncProfiles";
			object obj = cmd.ExecuteScalar();
			// An empty table gives DBNull, so the count starts at 1. The column is read as a
			// short. For example, a highest id of 7 gives 8, which is then raised to 101, while a
			// highest id of 130 gives 131.
			int profileId = obj == DBNull.Value ? 1 : (short)obj + 1;
			// Ids up to 100 are left to the pre-defined profiles, and DeleteSyncProfile refuses
			// anything below 100.
			profileId = Math.Max(101, profileId);
			profile.ProfileId = (short)profileId;

			// Actually insert the new profile
			cmd.CommandType = CommandType.TableDirect;
			cmd.CommandText = "SyncProfiles";
			cmd.IndexName = "PK_SyncProfiles";

			using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
			{
				SqlCeUpdatableRecord record = resultSet.CreateRecord();
				record.SetInt16(0, profile.ProfileId);
				record.SetString(1, profile.Name);
				record.SetBoolean(2, profile.Enabled);
				record.SetBoolean(3, profile.SystemProfile);
				record.SetBoolean(4, profile.IsDefault);
				resultSet.Insert(record);
			}

			// Create all the modules for this profile
			SetDefaultSyncModules(cmd, profile.ProfileId);

			// Force refresh profile
			profile.SyncModules = GetSyncModules(profile.ProfileId);

			return true;
		}

		internal void RenameSyncProfile(int profileId, string name)
		{
			// Open database connection
			SqlCeConnection cn = new(_connectionString);
			try
			{
				cn.Open();
				SqlCeCommand cmd = cn.CreateCommand();
				cmd.CommandType = CommandType.TableDirect;
				cmd.CommandText = "SyncProfiles";
				cmd.IndexName = "PK_SyncProfiles";

				using SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
				// If no profile has this id, nothing changes and no error is raised.
				if (resultSet.Seek(DbSeekOptions.FirstEqual, profileId))
				{
					if (resultSet.Read())
					{
						resultSet.SetString(1, name);
						resultSet.Update();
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
		}

		internal void DeleteSyncProfile(int profileId)
		{
			// Pre-defined profiles may not be deleted
			if (profileId < 100)
			{
				return;
			}

			// Open database connection
			SqlCeConnection cn = new(_connectionString);
			try
			{
				cn.Open();
				SqlCeCommand cmd = cn.CreateCommand();
				// Modules are deleted before their profile, so no module row is left referring to
				// a removed profile.
				cmd.CommandText = "DELETE FROM SyncModules WHERE ProfileId = @profileId";
				cmd.Parameters.AddWithValue("@profileId", profileId);
				cmd.ExecuteNonQuery();

				// This keeps @profileId from above, since Parameters is not cleared.
				cmd.CommandText = "DELETE FROM SyncProfiles WHERE ProfileId = @profileId";
				cmd.ExecuteNonQuery();
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				cn.Close();
			}
		}

		internal void UpdateProfileIsDefault(short profileId, bool isDefault)
		{
			// Open database connection
			SqlCeConnection cn = new(_connectionString);
			try
			{
				cn.Open();
				SqlCeCommand cmd = cn.CreateCommand();
				cmd.CommandType = CommandType.TableDirect;
				cmd.CommandText = "SyncProfiles";
				cmd.IndexName = "PK_SyncProfiles";

				using SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
				// If no profile has this id, nothing changes and no error is raised.
				if (resultSet.Seek(DbSeekOptions.FirstEqual, profileId))
				{
					if (resultSet.Read())
					{
						resultSet.SetBoolean(4, isDefault);
						resultSet.Update();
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
		}
		#endregion Custom SyncGroups

		#region Sync Groups

		// The below is all the existing functionality for syncing ESI data

		internal Dictionary<short, SyncProfileModel> GetSyncProfiles()
		{
			// Open database connection
			using SqlCeConnection cn = new(_connectionString);
			cn.Open();
			SqlCeCommand cmd = cn.CreateCommand();

			cmd.CommandType = CommandType.TableDirect;
			cmd.CommandText = "SyncProfiles";
			cmd.IndexName = "PK_SyncProfiles";

			Dictionary<short, SyncProfileModel> models = [];

			using (SqlCeDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					SyncProfileModel profile = new()
					{
						ProfileId = reader.GetInt16(0),
						Name = reader.GetString(1),
						Enabled = reader.GetBoolean(2),
						SystemProfile = reader.GetBoolean(3),
						IsDefault = reader.GetBoolean(4)
					};

					// Add throws on a repeated ProfileId.
					models.Add(profile.ProfileId, profile);
				}
			}

			cmd.CommandType = CommandType.TableDirect;
			cmd.CommandText = "SyncModules";
			cmd.IndexName = "PK_SyncModules";
			using SqlCeDataReader reader2 = cmd.ExecuteReader();
			while (reader2.Read())
			{
				short profileId = reader2.GetInt16(0);
				// Modules whose profile was not read above are skipped.
				if (models.TryGetValue(profileId, out SyncProfileModel? model))
				{
					SyncModuleModel module = new()
					{
						SyncModuleId = (SyncModulesEnum)reader2.GetInt16(1),
						SubjectId = reader2.GetInt64(2),
						Enabled = reader2.GetNullableBool(3),
						SyncFrequency = reader2.GetNullableByte(4) is { } x ? (SyncFrequencyEnum)x : null,
						AuthCharacterId = reader2.GetNullableInt(5)
					};
					model.SyncModules.Add(module);
				}
			}

			return models;
		}

		internal List<SyncModuleModel> GetSyncModules(short profileId)
		{
			// Open database connection
			using SqlCeConnection cn = new(_connectionString);
			cn.Open();
			SqlCeCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.TableDirect;
			cmd.CommandText = "SyncModules";
			cmd.IndexName = "PK_SyncModules";
			// This bounds the scan to one profile on the key (profile, module, subject). Only the
			// start is inclusive, and module or subject ids below 0 fall outside the range.
			cmd.SetRange(DbRangeOptions.InclusiveStart, [profileId, 0, 0], [profileId, short.MaxValue, long.MaxValue]);
			List<SyncModuleModel> models = [];

			using SqlCeDataReader reader = cmd.ExecuteReader();
			while (reader.Read())
			{
				SyncModuleModel module = new()
				{
					SyncModuleId = (SyncModulesEnum)reader.GetInt16(1),
					SubjectId = reader.GetInt64(2),
					Enabled = reader.GetNullableBool(3),
					SyncFrequency = reader.GetNullableByte(4) is { } x ? (SyncFrequencyEnum)x : null,
					AuthCharacterId = reader.GetNullableInt(5)
				};
				models.Add(module);
			}
			return models;
		}

		internal void UpdateSyncModule(short profileId, SyncModuleModel model)
		{
			// Open database connection
			SqlCeConnection cn = new(_connectionString);
			try
			{
				cn.Open();
				SqlCeCommand cmd = cn.CreateCommand();
				cmd.CommandType = CommandType.TableDirect;
				cmd.CommandText = "SyncModules";
				cmd.IndexName = "PK_SyncModules";

				using SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
				// If no row matches profile, module and subject, nothing is updated and no error
				// is raised.
				if (resultSet.Seek(DbSeekOptions.FirstEqual, profileId, model.SyncModuleId, model.SubjectId))
				{
					if (resultSet.Read())
					{
						// The caller must set Enabled, because a null value throws here.
						resultSet.SetBoolean(3, model.Enabled!.Value);
						resultSet.SetValue(4, model.SyncFrequency.OrDbNull());
						resultSet.SetValue(5, model.AuthCharacterId.OrDbNull());
						resultSet.Update();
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
		}
		#endregion Sync Groups

		#region Authorization
		/*
			Since we're storing the config data in different ways this method is identical to the one used in the EsiSharp client
			No point in subscribing to the events and writing it ourselves in the future
		*/
		private void StoreRefreshToken(SsoTokenData data, SqlCeCommand cmd)
		{
			// The command can still hold parameters from an earlier statement, so they are cleared
			// before reuse.
			cmd.Parameters.Clear();
			cmd.CommandText = "INSERT INTO CharacterTokens (OwnerCharacterId, RefreshToken, Scopes) VALUES (@ocId, @refreshToken, @scopes)";
			// The OwnerCharacterId column holds the CharacterOwnerHash, which is the key
			// GetUserCharacterEx seeks CharacterTokens on.
			cmd.Parameters.AddWithValue("@ocId", data.CharacterOwnerHash);
			cmd.Parameters.AddWithValue("@refreshToken", data.RefreshToken);
			// Scopes are joined with commas. GetUserCharacterEx splits them on ',' and looks each
			// one up by name, so every stored name must be a key of LookupScopeId.
			cmd.Parameters.AddWithValue("@scopes", string.Join(',', data.Scopes));
			cmd.ExecuteNonQuery();
		}

		internal List<UserCharacter> GetUserCharacters()
		{
			List<UserCharacter> items = [];
			SqlCeConnection cn = new(_connectionString);
			try
			{
				cn.Open();
				SqlCeCommand cmd = cn.CreateCommand();
				cmd.CommandType = CommandType.TableDirect;
				cmd.CommandText = "UserCharacters";
				cmd.IndexName = "PK_UserCharacterId";

				using SqlCeDataReader reader = cmd.ExecuteReader();
				while (reader.Read())
				{
					UserCharacter item = new()
					{
						CharacterOwnerHash = reader.GetString(0),
						CharacterId = reader.GetInt32(1),
						Name = reader.GetString(2),
						DisplayOrder = reader.GetByte(3)
					};
					items.Add(item);
				}
			}
			finally
			{
				cn.Close();
			}
			return items;
		}

		internal UserCharacterEx? GetUserCharacterEx(string characterOwnerHash)
		{
			SqlCeConnection cn = new(_connectionString);
			UserCharacterEx? item = null;

			try
			{
				// Open connection
				cn.Open();
				SqlCeCommand cmd = cn.CreateCommand();
				cmd.CommandType = CommandType.TableDirect;
				cmd.CommandText = "UserCharacters";
				cmd.IndexName = "PK_UserCharacterId";

				// reader1 is disposed at the end of this block, before cmd is switched over to
				// CharacterTokens.
				using (SqlCeDataReader reader1 = cmd.ExecuteReader())
				{
					if (reader1.Seek(DbSeekOptions.FirstEqual, characterOwnerHash))
					{
						if (reader1.Read())
						{
							item = new UserCharacterEx
							{
								CharacterOwnerHash = reader1.GetString(0),
								CharacterId = reader1.GetInt32(1),
								Name = reader1.GetString(2),
								DisplayOrder = reader1.GetByte(3)
							};
						}
					}
				}

				// Tokens are read only for a known character. An unknown hash returns null.
				if (item != null)
				{
					cmd.CommandType = CommandType.TableDirect;
					cmd.CommandText = "CharacterTokens";
					cmd.IndexName = "PK_CharacterTokenId";

					using SqlCeDataReader reader2 = cmd.ExecuteReader();
					if (reader2.Seek(DbSeekOptions.FirstEqual, characterOwnerHash))
					{
						if (reader2.Read())
						{
							item.RefereshToken = reader2.GetString(1);
							string? scopes = reader2.GetNullableString(2);
							// When no scopes are stored, Scopes keeps the model's own default.
							if (scopes != null)
							{
								item.Scopes = [];
								foreach (string str in scopes.Split(','))
								{
									item.Scopes.Add(SsoScopes.LookupScopeId[str]);
								}
							}
						}
					}
				}
			}
			finally
			{
				cn.Close();
			}
			return item;
		}
		#endregion Authorization
	}
}
