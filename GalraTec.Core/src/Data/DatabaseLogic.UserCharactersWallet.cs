/*
 * Stores and reads user characters, their refresh tokens, per-entity version strings, wallet
 * balances and market transactions in a SQL Server Compact database reached through
 * _connectionString. Each method that takes no connection argument opens its own connection and
 * closes it in finally, so those calls need no particular order. The two Setup methods instead run
 * on a connection the caller has already opened and leave it open. Many reads and writes use
 * TableDirect commands with an index name and Seek, which find rows by key without SQL text. Their
 * column ordinals follow the table layouts built in the setup methods; for example, Amount is
 * ordinal 2 in WalletBalance.
 */
using EsiSharp;
using GalraTec.Core.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

namespace GalraTec.Core.Data
{
	internal partial class DatabaseLogic
	{
		/// <summary>
		/// Returns true only when exactly one UserCharacters row has this CharacterId, so both zero
		/// rows and duplicate rows give false.
		/// </summary>
		internal bool VerifyUserCharacterExists(int characterId)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				var comm = conn.CreateCommand();
				comm.CommandText = "select count(*) from UserCharacters where CharacterId = @charId";
				comm.Parameters.AddWithValue("@charId", characterId);
				var count = (int)comm.ExecuteScalar()!;
				return count == 1;
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Adds the character at the end of the display order and then stores its token through
		/// StoreRefreshToken. Returns false without writing anything when the owner hash is already
		/// registered.
		/// </summary>
		public bool StoreNewUserCharacter(SsoTokenData data)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				SqlCeCommand comm = conn.CreateCommand();
				comm.CommandText = "SELECT Count(*) FROM UserCharacters";
				// The new DisplayOrder is the current row count. With three characters at orders
				// 0, 1 and 2 (PurgeUserCharacter keeps orders gap-free), the new one gets 3.
				var displayOrder = (int)comm.ExecuteScalar()!;

				comm.CommandText = "SELECT Count(OwnerCharacterId) FROM UserCharacters WHERE OwnerCharacterId = @ocId";
				comm.Parameters.AddWithValue("@ocId", data.CharacterOwnerHash);
				var exists = (int)comm.ExecuteScalar()! != 0;
				if (exists)
				{
					return false;
				}

				// @ocId is still bound from the existence check, so the collection is emptied
				// before the insert's parameters are added.
				comm.Parameters.Clear();
				comm.CommandText = "INSERT INTO UserCharacters (OwnerCharacterId, CharacterId, Name, DisplayOrder) VALUES (@ocId, @charId, @name, @displayOrder)";
				comm.Parameters.AddWithValue("@ocId", data.CharacterOwnerHash);
				comm.Parameters.AddWithValue("@charId", data.CharacterID);
				comm.Parameters.AddWithValue("@name", data.CharacterName);
				comm.Parameters.AddWithValue("@displayOrder", displayOrder);
				comm.ExecuteNonQuery();
				// The same command, on the still-open connection, is handed on; the connection is
				// closed only in finally, after this call returns.
				StoreRefreshToken(data, comm);
				return true;
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// True when at least one UserCharacters row carries this owner hash.
		/// </summary>
		internal bool IsUserCharacterRegistered(string characterOwnerHash)
		{
			SqlCeConnection conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				SqlCeCommand comm = conn.CreateCommand();
				comm.CommandText = "SELECT Count(OwnerCharacterId) FROM UserCharacters WHERE OwnerCharacterId = @ocId";
				comm.Parameters.AddWithValue("@ocId", characterOwnerHash);
				return (int)comm.ExecuteScalar()! != 0;
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Overwrites the token and scopes of an existing CharacterTokens row and never inserts
		/// one. Scopes are stored as one comma-joined string, so ["a","b"] becomes "a,b". Returns
		/// true only when exactly one row changed.
		/// </summary>
		internal bool UpdateRefreshTokenWithFullScope(SsoTokenData data)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				SqlCeCommand comm = conn.CreateCommand();
				comm.CommandText = "UPDATE CharacterTokens SET RefreshToken=@refreshToken, Scopes=@scopes WHERE OwnerCharacterId = @ocId";
				comm.Parameters.AddWithValue("@ocId", data.CharacterOwnerHash);
				comm.Parameters.AddWithValue("@refreshToken", data.RefreshToken);
				// Scopes is asserted non-null here, so callers of this method must supply it.
				comm.Parameters.AddWithValue("@scopes", string.Join(',', data.Scopes!));
				var rows = comm.ExecuteNonQuery();
				return rows == 1;
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Like UpdateRefreshTokenWithFullScope, but the Scopes column keeps its old value. Returns
		/// true only when exactly one row changed.
		/// </summary>
		internal bool UpdateRefreshTokenOnly(SsoTokenData data)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				SqlCeCommand comm = conn.CreateCommand();
				comm.CommandText = "UPDATE CharacterTokens SET RefreshToken=@refreshToken WHERE OwnerCharacterId = @ocId";
				comm.Parameters.AddWithValue("@ocId", data.CharacterOwnerHash);
				comm.Parameters.AddWithValue("@refreshToken", data.RefreshToken);
				var rows = comm.ExecuteNonQuery();
				return rows == 1;
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Deletes the character and its token row, then renumbers every remaining character's
		/// DisplayOrder from 0 in the existing order. For example, orders 0, 1, 2, 3 with order 1
		/// removed become 0, 1, 2.
		/// </summary>
		internal void PurgeUserCharacter(UserCharacter uc)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				SqlCeCommand comm = conn.CreateCommand();
				comm.CommandText = "DELETE FROM UserCharacters WHERE OwnerCharacterId = @ocId";
				comm.Parameters.AddWithValue("@ocId", uc.CharacterOwnerHash);
				comm.ExecuteNonQuery();
				// The @ocId parameter bound for the first delete is still on the command and is
				// reused here.
				comm.CommandText = "DELETE FROM CharacterTokens WHERE OwnerCharacterId = @ocId";
				comm.ExecuteNonQuery();

				try
				{
					comm.CommandText = "SELECT * FROM UserCharacters ORDER BY DisplayOrder";
					// An updatable result set lets each row be rewritten in place while the scan
					// moves forward in DisplayOrder order.
					using (var resultSet = comm.ExecuteResultSet(ResultSetOptions.Updatable))
					{
						byte order = 0;
						while (resultSet.Read())
						{
							// Ordinal 3 is the same column that SetDisplayOrder writes as the
							// display order.
							resultSet.SetByte(3, order);
							resultSet.Update();
							order++;
						}
					}
				}
				catch (Exception)
				{
					throw;
				}
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Seeks CharacterTokens on its primary-key index by owner hash and returns column ordinal
		/// 1 of the match, or null when no row matches. Any error is logged with the hash and
		/// connection string and then rethrown.
		/// </summary>
		internal string? GetRefreshToken(string characterOwnerHash)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				var comm = conn.CreateCommand();
				comm.CommandType = CommandType.TableDirect;
				comm.CommandText = "CharacterTokens";
				comm.IndexName = "PK_CharacterTokenId";
				using var reader = comm.ExecuteReader();
				if (reader.Seek(DbSeekOptions.FirstEqual, characterOwnerHash) && reader.Read())
				{
					var refreshToken = reader.GetString(1);
					return refreshToken;
				}
				return null;
			}
			catch (Exception ex)
			{
				CoreState.Get.Logger.Error("Could not retrieve refresh token from db", ex, new { CharacterOwnerHash = characterOwnerHash, ConnectionString = _connectionString });
				throw;
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Has the same body as GetRefreshToken and returns the same token string, not a model
		/// object.
		/// </summary>
		internal string? GetRefreshTokenModel(string characterOwnerHash)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				var comm = conn.CreateCommand();
				comm.CommandType = CommandType.TableDirect;
				comm.CommandText = "CharacterTokens";
				comm.IndexName = "PK_CharacterTokenId";
				using var reader = comm.ExecuteReader();
				if (reader.Seek(DbSeekOptions.FirstEqual, characterOwnerHash) && reader.Read())
				{
					var refreshToken = reader.GetString(1);
					return refreshToken;
				}
				return null;
			}
			catch (Exception ex)
			{
				CoreState.Get.Logger.Error("Could not retrieve refresh token from db", ex, new { CharacterOwnerHash = characterOwnerHash, ConnectionString = _connectionString });
				throw;
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Seeks the character by owner hash on the primary-key index and overwrites ordinal 3.
		/// Other rows are not shifted, so the caller must keep orders distinct, and nothing happens
		/// when no row matches.
		/// </summary>
		internal void SetDisplayOrder(string characterOwnerHash, byte displayOrder)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				var comm = conn.CreateCommand();
				comm.CommandType = CommandType.TableDirect;
				comm.CommandText = "UserCharacters";
				comm.IndexName = "PK_UserCharacterId";

				using var resultSet = comm.ExecuteResultSet(ResultSetOptions.Updatable);
				if (resultSet.Seek(DbSeekOptions.FirstEqual, characterOwnerHash) && resultSet.Read())
				{
					resultSet.SetByte(3, displayOrder);
					resultSet.Update();
				}
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Runs on the caller's open connection. When VersionInfo is missing, it creates the table
		/// and returns at once, so dbVersion is not loaded from the new empty table. Otherwise it
		/// widens an nvarchar Version column to NTEXT and then loads dbVersion from the stored
		/// DbVersion entry.
		/// </summary>
		private void SetupVersionInfoTables(SqlCeConnection conn)
		{
			var comm = conn.CreateCommand();
			comm.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'VersionInfo'";
			var result = (int)comm.ExecuteScalar()!;
			if (result != 1)
			{
				comm.CommandText = "CREATE TABLE VersionInfo (" +
					"Entity TINYINT NOT NULL," +
					"Version NTEXT NOT NULL," +
					"CONSTRAINT PK_VersionInfo PRIMARY KEY (Entity))";
				comm.ExecuteNonQuery();
				return;
			}
			else
			{
				comm.CommandText = "SELECT DATA_TYPE FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'VersionInfo' AND COLUMN_NAME = 'Version'";
				var versionColumnType = (string)comm.ExecuteScalar()!;
				if (versionColumnType == "nvarchar")
				{
					comm.CommandText = "ALTER TABLE VersionInfo ALTER COLUMN Version NTEXT";
					comm.ExecuteNonQuery();
				}
			}
			System.Version? ver;
			// GetEntityVersion opens a second connection while conn stays open. When no row exists
			// or the text does not parse, dbVersion keeps its previous value.
			if (System.Version.TryParse(GetEntityVersion(GuruVersionType.DbVersion), out ver))
			{
				this.dbVersion = ver;
			}
		}

		/// <summary>
		/// Looks up the Version string for the entity, with the enum cast to the byte key of
		/// PK_VersionInfo. Returns string.Empty when no row is stored.
		/// </summary>
		internal string GetEntityVersion(GuruVersionType entity)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				var comm = conn.CreateCommand();
				comm.CommandType = CommandType.TableDirect;
				comm.CommandText = "VersionInfo";
				comm.IndexName = "PK_VersionInfo";
				string version = string.Empty;
				using var reader = comm.ExecuteReader();
				if (reader.Seek(DbSeekOptions.FirstEqual, (byte)entity))
				{
					// The return value of Read is not checked; after a successful Seek the reader
					// is expected to be on the found row.
					reader.Read();
					version = reader.GetString(1);
				}
				return version;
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
		/// Acts as an upsert with delete. A null version removes an existing row, a non-null one
		/// overwrites or inserts, and null with no existing row changes nothing.
		/// </summary>
		internal void SetEntityVersion(GuruVersionType entity, string? version)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				SqlCeCommand comm = conn.CreateCommand();
				comm.CommandType = CommandType.TableDirect;
				comm.CommandText = "VersionInfo";
				comm.IndexName = "PK_VersionInfo";

				using var resultSet = comm.ExecuteResultSet(ResultSetOptions.Updatable);
				if (resultSet.Seek(DbSeekOptions.FirstEqual, (byte)entity))
				{
					resultSet.Read();
					if (version == null)
					{
						resultSet.Delete();
					}
					else
					{
						resultSet.SetString(1, version);
						resultSet.Update();
					}
				}
				else if (version != null)
				{
					var record = resultSet.CreateRecord();
					record.SetByte(0, (byte)entity);
					record.SetString(1, version);
					resultSet.Insert(record);
				}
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
		/// Runs on the caller's open connection and builds three tables in turn. For each of
		/// MarketTransactions, WalletJournal and WalletBalance, it creates the table with its
		/// indexes when missing. Otherwise it detects older layouts through INFORMATION_SCHEMA and
		/// alters them in place.
		/// </summary>
		private void SetupWalletTables(SqlCeConnection conn)
		{
			var comm = conn.CreateCommand();
			comm.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'MarketTransactions'";
			var result = (int)comm.ExecuteScalar()!;
			if (result != 1)
			{
				comm.CommandText = "CREATE TABLE MarketTransactions (" +
					"TransactionId BIGINT NOT NULL," +
					"Owner INT NULL," +
					"Date DATETIME NOT NULL," +
					"LocationId BIGINT NOT NULL," +
					"TypeId INT NOT NULL," +
					"Quantity INT NOT NULL," +
					"UnitPrice FLOAT NOT NULL," +
					"ClientId INT NOT NULL," +
					"IsBuy BIT NOT NULL," +
					"IsPersonal BIT NOT NULL," +
					"JournalRefId BIGINT NOT NULL," +
					"Division TINYINT," +
					"CorporationId INT," +
					"CONSTRAINT PK_MarketTransactions_TransactionId PRIMARY KEY (TransactionId))";
				comm.ExecuteNonQuery();
				comm.CommandText = "CREATE INDEX IDX_MarketTransactions_Owner ON MarketTransactions(Owner)";
				comm.ExecuteNonQuery();
				comm.CommandText = "CREATE INDEX IDX_MarketTransactions_Corporation ON MarketTransactions(CorporationId)";
				comm.ExecuteNonQuery();
			}
			else
			{
				// A missing CorporationId column marks the older MarketTransactions layout. The
				// migration adds that column, makes Owner nullable and adds the corporation index
				// that new tables get on creation.
				comm.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = 'MarketTransactions' and COLUMN_NAME = 'CorporationId'";
				var result2 = (int)comm.ExecuteScalar()!;
				if (result2 == 0)
				{
					comm.CommandText = "ALTER TABLE MarketTransactions ADD CorporationId INT NULL";
					comm.ExecuteNonQuery();
					comm.CommandText = "ALTER TABLE MarketTransactions ALTER COLUMN Owner INT NULL";
					comm.ExecuteNonQuery();
					comm.CommandText = "CREATE INDEX IDX_MarketTransactions_Corporation ON MarketTransactions(CorporationId)";
					comm.ExecuteNonQuery();
				}
			}

			comm.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'WalletJournal'";
			result = (int)comm.ExecuteScalar()!;
			if (result != 1)
			{
				comm.CommandText = "CREATE TABLE WalletJournal (" +
					"JournalId BIGINT NOT NULL," +
					"Owner INT NOT NULL," +
					"Date DATETIME NOT NULL," +
					"TransactionType TINYINT NOT NULL," +
					"Description NVARCHAR(200) NOT NULL," +
					"Amount FLOAT," +
					"Balance FLOAT," +
					"Reason NTEXT," +
					"ContextId BIGINT," +
					"ContextType TINYINT," +
					"FirstPartyId INT," +
					"SecondPartyId INT," +
					"Tax FLOAT," +
					"TaxReceiverId INT," +
					"Division TINYINT NOT NULL DEFAULT (0)," +
					"CONSTRAINT PK_WalletJournal_JournalId PRIMARY KEY (Owner, Division, JournalId))";
				comm.ExecuteNonQuery();
				comm.CommandText = "CREATE INDEX IDX_WalletJournal_Owner ON WalletJournal(Owner)";
				comm.ExecuteNonQuery();
				comm.CommandText = "CREATE INDEX IDX_WalletJournal_ContextId ON WalletJournal(ContextId)";
				comm.ExecuteNonQuery();
			}
			else
			{
				// Widens Description when its stored maximum length is below 200; for example, a
				// length of 100 is altered, while 200 is left alone.
				comm.CommandText = "SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = 'WalletJournal' and COLUMN_NAME = 'Description'";
				result = (int)comm.ExecuteScalar()!;
				if (result < 200)
				{
					comm.CommandText = "ALTER TABLE WalletJournal ALTER COLUMN Description nvarchar(200) NOT NULL;";
					comm.ExecuteNonQuery();
				}

				comm.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_NAME = 'IDX_WalletJournal_ContextId'";
				result = (int)comm.ExecuteScalar()!;
				if (result == 0)
				{
					comm.CommandText = "CREATE INDEX IDX_WalletJournal_ContextId ON WalletJournal(ContextId)";
					comm.ExecuteNonQuery();
				}

				comm.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE where CONSTRAINT_NAME = 'PK_WalletJournal_JournalId'";
				result = (int)comm.ExecuteScalar()!;
				// A key with fewer than 3 columns is an older layout; the current key has 3
				// (Owner, Division, JournalId).
				if (result < 3)
				{
					// The order matters. The default is set first, existing NULL divisions are
					// filled with 0, and only then is the column made NOT NULL, which would
					// otherwise fail on those rows. Primary-key columns must be NOT NULL, so this
					// comes before the key is dropped and recreated with three columns.
					comm.CommandText = "ALTER TABLE WalletJournal ALTER COLUMN Division SET DEFAULT (0)";
					comm.ExecuteNonQuery();
					comm.CommandText = "UPDATE WalletJournal SET Division = 0 WHERE Division IS NULL";
					comm.ExecuteNonQuery();
					comm.CommandText = "ALTER TABLE WalletJournal ALTER COLUMN Division TINYINT NOT NULL";
					comm.ExecuteNonQuery();
					comm.CommandText = "ALTER TABLE WalletJournal DROP CONSTRAINT PK_WalletJournal_JournalId";
					comm.ExecuteNonQuery();
					comm.CommandText = "ALTER TABLE WalletJournal ADD CONSTRAINT PK_WalletJournal_JournalId PRIMARY KEY (Owner, Division, JournalId)";
					comm.ExecuteNonQuery();
				}
			}

			// WalletBalance is only created when absent; it has no migration branch.
			comm.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'WalletBalance'";
			result = (int)comm.ExecuteScalar()!;
			if (result != 1)
			{
				comm.CommandText = "CREATE TABLE WalletBalance (" +
					"OwnerId INT NOT NULL," +
					"Division TINYINT NOT NULL," +
					"Amount FLOAT NOT NULL," +
					"CONSTRAINT PK_WalletBalance PRIMARY KEY (OwnerId, Division))";
				comm.ExecuteNonQuery();
				comm.CommandText = "CREATE INDEX IDX_WalletBalance_Owner ON WalletBalance(OwnerId)";
				comm.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Seeks the composite key with values in key order (owner, then division) and returns
		/// Amount, or null when no row exists. Division defaults to 0, the slot that
		/// UpdateCharacterWalletBalance writes.
		/// </summary>
		internal double? GetWalletBalance(int ownerId, byte division = 0)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				var comm = conn.CreateCommand();
				comm.CommandType = CommandType.TableDirect;
				comm.CommandText = "WalletBalance";
				comm.IndexName = "PK_WalletBalance";
				double? amount = null;
				using (var reader = comm.ExecuteReader())
				{
					if (reader.Seek(DbSeekOptions.FirstEqual, ownerId, division)) // Owner, Division
					{
						if (reader.Read())
						{
							amount = reader.GetDouble(2);
						}
					}
				}
				return amount;
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Sums Amount over every division stored for this owner. For example, divisions holding
		/// 100, 50 and 25 give 175. SUM over no rows yields DBNull, which is returned as null.
		/// </summary>
		internal double? GetCorporationTotalBalance(int corporationId)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				var comm = conn.CreateCommand();
				comm.CommandText = "SELECT SUM(B.Amount) FROM WalletBalance B WHERE B.OwnerId = @corpId";
				comm.Parameters.AddWithValue("@corpId", corporationId);
				var res = comm.ExecuteScalar();
				return res != DBNull.Value ? (double)res! : null;
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Upserts the character's balance into division 0 of WalletBalance: it updates the row
		/// when present and otherwise inserts it.
		/// </summary>
		internal void UpdateCharacterWalletBalance(int characterId, double balance)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				var comm = conn.CreateCommand();
				comm.CommandType = CommandType.TableDirect;
				comm.CommandText = "WalletBalance";
				comm.IndexName = "PK_WalletBalance";

				using var resultSet = comm.ExecuteResultSet(ResultSetOptions.Updatable);
				// The cast passes a byte for the TINYINT Division key column, matching the value
				// SetByte writes on insert.
				if (resultSet.Seek(DbSeekOptions.FirstEqual, characterId, (byte)0) && resultSet.Read()) // OwnerId, Division
				{
					resultSet.SetDouble(2, balance); // Amount
					resultSet.Update();
				}
				else
				{
					var record = resultSet.CreateRecord();
					record.SetInt32(0, characterId); // OwnerId
					record.SetByte(1, 0); // Division
					record.SetDouble(2, balance); // Amount

					resultSet.Insert(record);
				}
			}
			catch (Exception ex)
			{
				CoreState.Get.Logger.Error(ex, new { characterId }, "UpdateCharacterWalletBalance");
				throw;
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Uses one updatable result set for all wallets and seeks (corporationId, Division) for
		/// each, updating the row or inserting it. Divisions not in the list are untouched, and an
		/// empty list writes nothing. No transaction wraps the loop, so an exception leaves the
		/// wallets before it already written.
		/// </summary>
		internal void UpdateCorporationWalletsBalance(int corporationId, List<CorporationWallet> wallets)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				var comm = conn.CreateCommand();
				comm.CommandType = CommandType.TableDirect;
				comm.CommandText = "WalletBalance";
				comm.IndexName = "PK_WalletBalance";

				using var resultSet = comm.ExecuteResultSet(ResultSetOptions.Updatable);
				foreach (var wallet in wallets)
				{
					if (resultSet.Seek(DbSeekOptions.FirstEqual, corporationId, wallet.Division) && resultSet.Read()) // OwnerId, Division
					{
						resultSet.SetDouble(2, wallet.Balance); // Amount
						resultSet.Update();
					}
					else
					{
						var record = resultSet.CreateRecord();
						record.SetInt32(0, corporationId); // OwnerId
						record.SetByte(1, wallet.Division); // Division
						record.SetDouble(2, wallet.Balance); // Amount

						resultSet.Insert(record);
					}
				}
			}
			catch (Exception ex)
			{
				CoreState.Get.Logger.Error(ex, new { corporationId }, "UpdateCorporationWalletsBalance");
				throw;
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Returns the transactions whose Owner is this character, newest TransactionId first. When
		/// from is given, only rows strictly later than it are returned. The left joins leave
		/// TypeName, Location, Client and SystemId null when no matching row exists.
		/// </summary>
		internal List<MarketTransactionModel> GetMarketTransactions(int characterId, DateTime? from)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				var comm = conn.CreateCommand();
				comm.CommandText = "select M.*, T.TypeName, L.Name as Location, C.Name Client, L.SystemId from MarketTransactions M " +
								   "left join Types T on T.TypeId = M.TypeId " +
								   "left join Locations L on L.LocationId = M.LocationId " +
								   "left join Characters C on C.CharacterId = M.ClientId " +
								   $"where M.Owner=@ownerId{(from.HasValue ? " and M.Date > @from" : string.Empty)} " +
								   $"order by M.TransactionId DESC"; // Must sort descending by transaction id
				comm.Parameters.AddWithValue("@ownerId", characterId);
				if (from.HasValue)
				{
					// The parameter is added only when the WHERE clause above includes @from, so
					// the SQL text and the parameter list stay in step.
					comm.Parameters.AddWithValue("@from", from);
				}

				var list = new List<MarketTransactionModel>();
				using var reader = comm.ExecuteReader();
				while (reader.Read())
				{
					// Ordinals 0 to 12 follow the MarketTransactions column order from
					// SetupWalletTables via M.*, and 13 to 16 follow the joined columns in select
					// order. Adding a table column would therefore shift the joined ordinals.
					var row = new MarketTransactionModel
					{
						TransactionId = reader.GetInt64(0),
						Owner = reader.GetInt32(1),
						Date = reader.GetDateTime(2),
						LocationId = reader.GetInt64(3),
						TypeId = reader.GetInt32(4),
						Quantity = reader.GetInt32(5),
						UnitPrice = reader.GetDouble(6),
						ClientId = reader.GetInt32(7),
						IsBuy = reader.GetBoolean(8),
						IsPersonal = reader.GetBoolean(9),
						JournalRefId = reader.GetInt64(10),
						Division = reader.GetNullableByte(11),
						CorporationId = reader.GetNullableInt(12),

						TypeName = reader.GetNullableString(13),
						Location = reader.GetNullableString(14),
						Client = reader.GetNullableString(15),
						SystemId = reader.GetNullableInt(16),
					};
					list.Add(row);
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
