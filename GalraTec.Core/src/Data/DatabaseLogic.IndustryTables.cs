/*
 * Creates and upgrades the industry tables of a SQL Server Compact database, and stores custom buy
 * and sell prices for each product. SetupIndustryTables takes an open connection and reuses one
 * command for every step. For each table it checks INFORMATION_SCHEMA, then creates a missing
 * table, adds a missing column or adds a missing index. For the three older product-list tables it
 * first copies their rows into item type tags through the Migrate methods, which open their own
 * connections from _connectionString, and only then drops the tables. The custom price methods
 * open and close a connection on each call: writes go through an updatable TableDirect result set
 * seeked on the primary key, and reads use a SQL join with Types.
 */
using GalraTec.Core.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text.Json;

namespace GalraTec.Core.Data
{
	internal partial class DatabaseLogic
	{
        #region Model Setup Methods
        /// <summary>
        /// Runs every check in a fixed order on the caller's connection, which it leaves open. Each
        /// block is idempotent: a table counts as present when INFORMATION_SCHEMA.TABLES has
        /// exactly one row with its name, and DDL runs only when it is absent. On a database that
        /// is already up to date, a second call executes only SELECTs, apart from the old-table
        /// migrations below.
        /// </summary>
        private void SetupIndustryTables(SqlCeConnection conn)
		{
			// One command object serves every statement; each block overwrites CommandText before
			// executing, so no statement relies on the text left by the previous one.
			SqlCeCommand cmd = conn.CreateCommand();
			cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryBlueprints'";
			// COUNT(*) comes back as a boxed int, so the cast holds; 0 means the table is missing
			// and gets created.
			if ((int)cmd.ExecuteScalar() != 1)
			{
				cmd.CommandText = "CREATE TABLE IndustryBlueprints (BlueprintId INT NOT NULL,ProductionLimit INT NOT NULL,CONSTRAINT PK_IndustryBlueprints PRIMARY KEY (BlueprintId))";
				cmd.ExecuteNonQuery();
			}

			cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ManProfiles'";
			if ((int)cmd.ExecuteScalar() != 1)
			{
				cmd.CommandText = "CREATE TABLE ManProfiles (ProfileId INT NOT NULL,Name NVARCHAR(100) NOT NULL,ProfileFlags BIGINT NOT NULL DEFAULT (0),CONSTRAINT PK_ManProfiles PRIMARY KEY (ProfileId))";
				cmd.ExecuteNonQuery();
			}
			else
			{
				// is on version, but does not have the wished columns
				cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = 'ManProfiles' and COLUMN_NAME = 'ProfileFlags'";
				if ((int)cmd.ExecuteScalar() == 0)
				{
					// NOT NULL together with DEFAULT (0) lets the column be added to a table that
					// already has rows; those rows get 0.
					cmd.CommandText = "ALTER TABLE ManProfiles ADD ProfileFlags BIGINT NOT NULL Default (0)";
					cmd.ExecuteNonQuery();
				}
			}

			cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ManProfileFacilities'";
			if ((int)cmd.ExecuteScalar() != 1)
			{
				// The composite key allows one row per profile and facility, so a facility can
				// belong to several profiles.
				cmd.CommandText = "CREATE TABLE ManProfileFacilities (ProfileId INT NOT NULL,FacilityId BIGINT NOT NULL,GroupApplication BIGINT NOT NULL,CONSTRAINT PK_ManProfileFacilities PRIMARY KEY (ProfileId, FacilityId))";
				cmd.ExecuteNonQuery();
			}

			cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryFacilityBonuses'";
			if ((int)cmd.ExecuteScalar() != 1)
			{
				cmd.CommandText = "CREATE TABLE IndustryFacilityBonuses (FacilityId BIGINT NOT NULL,ManufacturingGroup BIGINT NOT NULL,MeBonus REAL,TeBonus REAL,CostBonus REAL,CONSTRAINT PK_IndustryFacilityBonuses PRIMARY KEY (FacilityId, ManufacturingGroup))";
				cmd.ExecuteNonQuery();
			}

			cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'StructureFitting'";
			if ((int)cmd.ExecuteScalar() != 1)
			{
				// ModuleId is nullable, so a slot row can exist without a module in it.
				cmd.CommandText = "CREATE TABLE StructureFitting (StructureId BIGINT NOT NULL,Slot TINYINT NOT NULL,ModuleId INT,CONSTRAINT PK_StructureFitting PRIMARY KEY (StructureId,Slot))";
				cmd.ExecuteNonQuery();
			}

			cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryCustomPrices'";
			if ((int)cmd.ExecuteScalar() != 1)
			{
				cmd.CommandText = "CREATE TABLE IndustryCustomPrices (ProductId INT NOT NULL,BuyPrice FLOAT,SellPrice FLOAT,CONSTRAINT PK_IndustryCustomPrices PRIMARY KEY (ProductId))";
				cmd.ExecuteNonQuery();
			}

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryProducts'";
            // This test is inverted compared with the create checks: any nonzero count means the
            // old table exists and must be migrated, then dropped.
            if ((int)cmd.ExecuteScalar() != 0)
			{
                // The rows must be read before the DROP below; MigrateIndustryProducts opens a
                // second connection, so it reads the table while this connection stays open.
                MigrateIndustryProducts();
                // new table was introduced, so clean up the old
                cmd.CommandText = "DROP TABLE IndustryProducts";
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryBlacklist'";
            if ((int)cmd.ExecuteScalar() == 1)
            {
                // Same pattern as above: blacklisted product ids become Industry_NeverBuild tags
                // before the table is dropped.
                MigrateBlacklist();
                // new table was introduced, so clean up the old
                cmd.CommandText = "DROP TABLE IndustryBlacklist";
                cmd.ExecuteNonQuery();
            }

            #region To2.x.y Update
            // dbVersion is a member of this class. Version compares each component as a number, so
            // for example 1.0.9 < 1.0.36 is true and drops the three ProdLedger tables with their
            // data. These drops must come before the CREATE blocks below, which rebuild the tables
            // with the current schema; at 1.0.36 or later, existing tables are kept as they are.
            if(dbVersion < new Version("1.0.36"))
            {
                // In Industry 2.x.y migration from 1.x.y not possible, so database is removed
                cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ProdLedgerProjects'";
                if ((int)cmd.ExecuteScalar() > 0)
                {
                    cmd.CommandText = "DROP TABLE ProdLedgerProjects";
                    cmd.ExecuteNonQuery();
                }

                cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ProdLedgerTasks'";
                if ((int)cmd.ExecuteScalar() > 0)
                {
                    cmd.CommandText = "DROP TABLE ProdLedgerTasks";
                    cmd.ExecuteNonQuery();
                }

                cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ProdLedgerTaskMaterials'";
                if ((int)cmd.ExecuteScalar() > 0)
                {
                    cmd.CommandText = "DROP TABLE ProdLedgerTaskMaterials";
                    cmd.ExecuteNonQuery();
                }
            }
            #endregion To2.x.y Update

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ProdLedgerTasks'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                // The key (ProjectId, TaskId) makes TaskId unique only within a project. ClosedOn,
                // BlueprintPendingTaskId, OutputExcess, OutputRuns, OutputME and OutputTE are
                // nullable; every other column must be given on insert.
                cmd.CommandText = "CREATE TABLE ProdLedgerTasks (ProjectId INT NOT NULL,TaskId INT NOT NULL,Created DATETIME NOT NULL,ClosedOn DATETIME,FacilityId BIGINT NOT NULL,SystemId INT NOT NULL,StatusId TINYINT NOT NULL,Progress REAL NOT NULL,Step TINYINT NOT NULL,ActivityId TINYINT NOT NULL,BlueprintId INT NOT NULL,Runs INT NOT NULL,ME TINYINT NOT NULL,TE TINYINT NOT NULL,BlueprintPendingTaskId INT,JobQuantity INT NOT NULL,JobRuns INT NOT NULL,EstimatedDuration INT NOT NULL,EstimatedCost FLOAT NOT NULL,OutputTypeId INT NOT NULL,OutputQuantity INT NOT NULL,OutputExcess INT,OutputRuns INT,OutputME TINYINT,OutputTE TINYINT,CONSTRAINT PK_ProdLedgerTasks PRIMARY KEY (ProjectId, TaskId))";
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ProdLedgerProjects'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                cmd.CommandText = "CREATE TABLE ProdLedgerProjects (ProjectId INT NOT NULL,Name NVARCHAR(200) NOT NULL,Created DATETIME NOT NULL,ClosedOn DATETIME,CONSTRAINT PK_ProdLedgerProjects PRIMARY KEY (ProjectId))";
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'ProdLedgerTaskMaterials'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                // The key (ProjectId, TaskId, MaterialId) holds one quantity and cost per material
                // per task; PendingTaskId is the only nullable column.
                cmd.CommandText = "CREATE TABLE ProdLedgerTaskMaterials (ProjectId INT NOT NULL,TaskId INT NOT NULL,MaterialId INT NOT NULL,Quantity INT NOT NULL,PendingTaskId INT,EstimtedCost FLOAT NOT NULL,CONSTRAINT PK_ProdLedgerTaskMaterials PRIMARY KEY (ProjectId, TaskId, MaterialId))";
                cmd.ExecuteNonQuery();
            }

			cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryFavorites'";
			if ((int)cmd.ExecuteScalar() == 1)
			{
				// Favorites are tagged before the old table is dropped; until the CREATE blocks
				// below run, the old tables are absent.
				MigrateFavorites();
				// new table was introduced, so clean up the old
				cmd.CommandText = "DROP TABLE IndustryFavorites";
				cmd.ExecuteNonQuery();
			}

			// The old product lists are still read and written (blacklist, favourites); each start
			// moves their rows to TaggedTypes above, then they are made again empty, in the order
			// of GalraTecDB's ordinals.
			cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryProducts'";
			if ((int)cmd.ExecuteScalar() != 1)
			{
				// The column order matters: MigrateIndustryProducts reads ordinals 0 to 3 by
				// position in exactly this order.
				cmd.CommandText = "CREATE TABLE IndustryProducts (ProductId INT NOT NULL,Favorite BIT NOT NULL,Blacklisted BIT NOT NULL,Whitelisted BIT NOT NULL,CONSTRAINT PK_IndustryProducts PRIMARY KEY (ProductId))";
				cmd.ExecuteNonQuery();
			}

			cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryBlacklist'";
			if ((int)cmd.ExecuteScalar() != 1)
			{
				cmd.CommandText = "CREATE TABLE IndustryBlacklist (ProductId INT NOT NULL,CONSTRAINT PK_IndustryBlacklist PRIMARY KEY (ProductId))";
				cmd.ExecuteNonQuery();
			}

			cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryFavorites'";
			if ((int)cmd.ExecuteScalar() != 1)
			{
				// CharacterId comes first here, which is why MigrateFavorites reads TypeId at
				// ordinal 1.
				cmd.CommandText = "CREATE TABLE IndustryFavorites (CharacterId INT NOT NULL,TypeId INT NOT NULL,CONSTRAINT PK_IndustryFavorites PRIMARY KEY (CharacterId, TypeId))";
				cmd.ExecuteNonQuery();
			}
			cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryActivities'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                cmd.CommandText = "CREATE TABLE IndustryActivities (BlueprintId INT NOT NULL,ActivityId TINYINT NOT NULL,Time INT NOT NULL,CONSTRAINT PK_IndustryActivities PRIMARY KEY (BlueprintId, ActivityId))";
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryActivityMaterials'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                // The index is created only together with a new table; an existing table that
                // lacks it does not get it, unlike IndustryJobs below.
                cmd.CommandText = "CREATE TABLE IndustryActivityMaterials (BlueprintId INT NOT NULL,ActivityId TINYINT NOT NULL,MaterialId INT NOT NULL,Quantity INT NOT NULL,CONSTRAINT PK_IndustryActivityMaterials PRIMARY KEY (BlueprintId, ActivityId, MaterialId))";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "CREATE INDEX IDX_IndustryActivityMaterials_BlueprintActivity ON IndustryActivityMaterials(BlueprintId, ActivityId)";
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryActivitySkills'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                cmd.CommandText = "CREATE TABLE IndustryActivitySkills (BlueprintId INT NOT NULL,ActivityId TINYINT NOT NULL,SkillId INT NOT NULL,Level TINYINT NOT NULL,CONSTRAINT PK_IndustryActivitySkills PRIMARY KEY (BlueprintId, ActivityId, SkillId))";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "CREATE INDEX IDX_IndustryActivitySkills_BlueprintActivity ON IndustryActivitySkills(BlueprintId, ActivityId)";
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryActivityProducts'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                // Probability is a nullable REAL, while Quantity must be given.
                cmd.CommandText = "CREATE TABLE IndustryActivityProducts (BlueprintId INT NOT NULL,ActivityId TINYINT NOT NULL,ProductId INT NOT NULL,Quantity INT NOT NULL,Probability REAL,CONSTRAINT PK_IndustryActivityProducts PRIMARY KEY (BlueprintId, ActivityId, ProductId))";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "CREATE INDEX IDX_IndustryActivityProducts_BlueprintActivity ON IndustryActivityProducts(BlueprintId, ActivityId)";
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryFacilities'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                // Tax may be null; Gone is a required bit.
                cmd.CommandText = "CREATE TABLE IndustryFacilities (FacilityId BIGINT NOT NULL,OwnerId INT NOT NULL,RegionId INT NOT NULL,SolarSystemId INT NOT NULL,TypeId INT NOT NULL,Tax REAL,Gone BIT NOT NULL,CONSTRAINT PK_IndustryFacilities PRIMARY KEY (FacilityId))";
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'SystemCostIndex'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                cmd.CommandText = "CREATE TABLE SystemCostIndex (SystemId INT NOT NULL,ActivityId TINYINT NOT NULL,CostIndex REAL NOT NULL,CONSTRAINT PK_SystemCostIndex PRIMARY KEY (SystemId, ActivityId))";
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'IndustryJobs'";
			if ((int)cmd.ExecuteScalar() != 1)
			{
				// The key is (OwnerId, JobId), so JobId is the second key column. The separate
				// index on JobId alone gives lookups by JobId without OwnerId an index to use.
				cmd.CommandText = "CREATE TABLE IndustryJobs (OwnerId INT NOT NULL,JobId INT NOT NULL,BlueprintId BIGINT NOT NULL,ActivityId INT NOT NULL,BlueprintTypeId INT NOT NULL,StationId BIGINT NOT NULL,FacilityId BIGINT NOT NULL,StartDate DATETIME NOT NULL, EndDate DATETIME NOT NULL, Runs INT NOT NULL, Duration INT NOT NULL, Status TINYINT NOT NULL, BlueprintLocationId BIGINT NOT NULL, OutputLocationId BIGINT NOT NULL, InstallerId INT NOT NULL, CompletedCharacterId INT, CompletedDate DATETIME, Cost FLOAT, LicensedRuns INT, PauseDate DATETIME, Probability REAL, ProductTypeId INT, SuccessfulRuns INT, CONSTRAINT PK_IndustryJobs PRIMARY KEY (OwnerId, JobId))";
				cmd.ExecuteNonQuery();
				cmd.CommandText = "CREATE INDEX IDX_IndustryJobs_JobId ON IndustryJobs(JobId)";
				cmd.ExecuteNonQuery();
			}
			else
			{
				// fix possible faulty situation
				cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.INDEXES WHERE INDEX_NAME = 'IDX_IndustryJobs_JobId'";
				// An existing IndustryJobs table without the JobId index gets it here. The check
				// matches the index name in INFORMATION_SCHEMA.INDEXES without filtering by table.
				if ((int)cmd.ExecuteScalar() != 1)
				{
					cmd.CommandText = "CREATE INDEX IDX_IndustryJobs_JobId ON IndustryJobs(JobId)";
					cmd.ExecuteNonQuery();
				}
			}
		}

        /// <summary>
        /// Migration of Industry products to product tags
        /// Produces higher db size, but makes access a lot simpler
        /// </summary>
        private void MigrateIndustryProducts()
        {
            // Uses its own connection built from _connectionString, not the setup connection; it
            // is closed in finally and disposed by the using block.
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                try
                {
                    conn.Open();
                    using(SqlCeCommand cmdOldTable = conn.CreateCommand())
                    {
                        // TableDirect with IndexName reads the whole table in primary key order
                        // without SQL text.
                        cmdOldTable.CommandType = System.Data.CommandType.TableDirect;
                        cmdOldTable.CommandText = "IndustryProducts";
                        cmdOldTable.IndexName = "PK_IndustryProducts";
                        using (SqlCeDataReader viewReader = cmdOldTable.ExecuteReader())
                        {
                            // Existing tags are loaded first so the old flags are OR-ed onto them
                            // rather than replacing them. For example, a type already tagged
                            // Industry_Favorite whose old row has Blacklisted = 1 ends up as
                            // Industry_Favorite | Industry_NeverBuild.
                            var tagged = GetTaggedItemTypes();
                            List<TaggedTypeModel> newTags = new();
                            while (viewReader.Read())
                            {
                                // The ordinals follow the old table: 0 ProductId, 1 Favorite, 2
                                // Blacklisted, 3 Whitelisted.
                                int typeId = viewReader.GetInt32(0);
                                if (!tagged.TryGetValue(typeId, out TaggedTypeModel model))
                                {
                                    // A type with no existing tag entry starts from a new model
                                    // carrying only its TypeId.
                                    model = new TaggedTypeModel() { TypeId = typeId };
                                }
                                bool fav = viewReader.GetBoolean(1);
                                // Blacklisted maps to Industry_NeverBuild and Whitelisted to
                                // Industry_AlwaysBuild. A row with all three bits false still adds
                                // its model to newTags, with its tags unchanged.
                                bool neverbuild = viewReader.GetBoolean(2);
                                bool alwaysbuild = viewReader.GetBoolean(3);

                                if(fav)
                                {
                                    model.Tags |= ItemTypeTags.Industry_Favorite;
                                }
                                if(neverbuild)
                                {
                                    model.Tags |= ItemTypeTags.Industry_NeverBuild;
                                }
                                if(alwaysbuild)
                                {
                                    model.Tags |= ItemTypeTags.Industry_AlwaysBuild;
                                }
                                newTags.Add(model);
                            }
                            // All collected models go to UpdateTypeTags in one call after the
                            // loop, while the reader is still open; an empty old table passes an
                            // empty list.
                            UpdateTypeTags(newTags);
                        }
                    }
                }
                catch (Exception)
                {
                    // The rethrow keeps the original stack trace, and finally still closes the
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
        /// Migration of Industry Blacklist to product tags
        /// Produces higher db size, but makes access a lot simpler
        /// </summary>
        private void MigrateBlacklist()
        {
            // Same structure as MigrateIndustryProducts, but every row of the old table gets only
            // Industry_NeverBuild.
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                try
                {
                    conn.Open();
                    using (SqlCeCommand cmdOldTable = conn.CreateCommand())
                    {
                        cmdOldTable.CommandType = System.Data.CommandType.TableDirect;
                        cmdOldTable.CommandText = "IndustryBlacklist";
                        cmdOldTable.IndexName = "PK_IndustryBlacklist";
                        using (SqlCeDataReader viewReader = cmdOldTable.ExecuteReader())
                        {
                            var tagged = GetTaggedItemTypes();
                            List<TaggedTypeModel> newTags = new();
                            while (viewReader.Read())
                            {
                                // The old table has a single column, ProductId, at ordinal 0.
                                int typeId = viewReader.GetInt32(0);
                                if (!tagged.TryGetValue(typeId, out TaggedTypeModel model))
                                {
                                    model = new TaggedTypeModel() { TypeId = typeId };
                                }

                                // The OR keeps whatever tags the type already had.
                                model.Tags |= ItemTypeTags.Industry_NeverBuild;
                                newTags.Add(model);
                            }
                            UpdateTypeTags(newTags);
                        }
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
        }

        /// <summary>
        /// Migration of Industry favorites to product tags
        /// Produces higher db size, but makes access a lot simpler
        /// </summary>
        private void MigrateFavorites()
        {
            // Same structure as the other migrations; every row adds Industry_Favorite.
            using (SqlCeConnection conn = new SqlCeConnection(_connectionString))
            {
                try
                {
                    conn.Open();
                    using(SqlCeCommand cmdOldTable = conn.CreateCommand())
                    {
                        cmdOldTable.CommandType = System.Data.CommandType.TableDirect;
                        cmdOldTable.CommandText = "IndustryFavorites";
                        cmdOldTable.IndexName = "PK_IndustryFavorites";
                        using (SqlCeDataReader viewReader = cmdOldTable.ExecuteReader())
                        {
                            var tagged = GetTaggedItemTypes();
                            List<TaggedTypeModel> newTags = new();
                            while (viewReader.Read())
                            {
                                // Ordinal 1 is TypeId. CharacterId at ordinal 0 is not read, so
                                // favorites from all characters end up as one tag per type.
                                int typeId = viewReader.GetInt32(1);
                                if (!tagged.TryGetValue(typeId, out TaggedTypeModel model))
                                {
                                    // When two characters favored the same type and it had no
                                    // existing tags, each row builds its own model, so newTags can
                                    // hold two entries for that TypeId.
                                    model = new TaggedTypeModel() { TypeId = typeId };
                                }

                                model.Tags |= ItemTypeTags.Industry_Favorite;
                                newTags.Add(model);
                            }
                            UpdateTypeTags(newTags);

                        }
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
        }
        #endregion Model Setup Methods

        #region Industry CustomPrice Methods
        /// <summary>
        /// Upsert that overwrites both prices of one product with the given values, null included,
        /// so passing null clears that price. For example, (34, 5.5, null) on an existing row for
        /// 34 stores BuyPrice 5.5 and SellPrice NULL.
        /// </summary>
        internal void SetIndustryCustomPrice(int productId, double? buyPrice, double? sellPrice)
		{
			SqlCeConnection conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();


				SqlCeCommand cmdOldTable = conn.CreateCommand();
				cmdOldTable.CommandType = System.Data.CommandType.TableDirect;
				cmdOldTable.CommandText = "IndustryCustomPrices";
				cmdOldTable.IndexName = "PK_IndustryCustomPrices";
				// An updatable result set over the table; Seek below works only because IndexName
				// names the primary key index.
				using (SqlCeResultSet viewReader = cmdOldTable.ExecuteResultSet(ResultSetOptions.Updatable))
				{
					// FirstEqual looks for the key equal to productId; since ProductId is the
					// primary key, there is at most one match.
					if (viewReader.Seek(DbSeekOptions.FirstEqual, productId))
					{
						// Read moves onto the row found by Seek, so the SetValue calls that follow
						// target that row.
						viewReader.Read();
						// Ordinals 1 and 2 are BuyPrice and SellPrice, as in the CREATE TABLE for
						// IndustryCustomPrices.
						viewReader.SetValue(1, buyPrice.OrDbNull());
						viewReader.SetValue(2, sellPrice.OrDbNull());
						// Update writes the changed row back; the SetValue changes are not saved
						// without it.
						viewReader.Update();
					}
					else
					{
						// No row exists for this product, so a new record is built and inserted
						// with the key and both prices.
						SqlCeUpdatableRecord r = viewReader.CreateRecord();
						r.SetInt32(0, productId);
						r.SetValue(1, buyPrice.OrDbNull());
						r.SetValue(2, sellPrice.OrDbNull());
						viewReader.Insert(r);
					}
				}

			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				// Runs whether or not an exception was thrown, so the connection does not stay
				// open after a failure.
				conn.Close();
			}
		}

		/// <summary>
		/// Works like SetIndustryCustomPrice but writes only ordinal 1; on update, the stored
		/// SellPrice keeps its value.
		/// </summary>
		internal void SetIndustryCustomBuyPrice(int productId, double? buyPrice)
		{
			SqlCeConnection conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();


				SqlCeCommand cmdOldTable = conn.CreateCommand();
				cmdOldTable.CommandType = System.Data.CommandType.TableDirect;
				cmdOldTable.CommandText = "IndustryCustomPrices";
				cmdOldTable.IndexName = "PK_IndustryCustomPrices";
				using (SqlCeResultSet viewReader = cmdOldTable.ExecuteResultSet(ResultSetOptions.Updatable))
				{
					if (viewReader.Seek(DbSeekOptions.FirstEqual, productId))
					{
						viewReader.Read();
						viewReader.SetValue(1, buyPrice.OrDbNull());
						viewReader.Update();
					}
					else
					{
						// On insert, only ProductId and BuyPrice are assigned; this code does not
						// set SellPrice.
						SqlCeUpdatableRecord r = viewReader.CreateRecord();
						r.SetInt32(0, productId);
						r.SetValue(1, buyPrice.OrDbNull());
						viewReader.Insert(r);
					}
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
		/// Mirror of SetIndustryCustomBuyPrice: writes only ordinal 2, and on update keeps the
		/// stored BuyPrice.
		/// </summary>
		internal void SetIndustryCustomSellPrice(int productId, double? sellPrice)
		{
			SqlCeConnection conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();


				SqlCeCommand cmdOldTable = conn.CreateCommand();
				cmdOldTable.CommandType = System.Data.CommandType.TableDirect;
				cmdOldTable.CommandText = "IndustryCustomPrices";
				cmdOldTable.IndexName = "PK_IndustryCustomPrices";
				using (SqlCeResultSet viewReader = cmdOldTable.ExecuteResultSet(ResultSetOptions.Updatable))
				{
					if (viewReader.Seek(DbSeekOptions.FirstEqual, productId))
					{
						viewReader.Read();
						viewReader.SetValue(2, sellPrice.OrDbNull());
						viewReader.Update();
					}
					else
					{
						// On insert, only ProductId and SellPrice are assigned; this code does not
						// set BuyPrice at ordinal 1.
						SqlCeUpdatableRecord r = viewReader.CreateRecord();
						r.SetInt32(0, productId);
						r.SetValue(2, sellPrice.OrDbNull());
						viewReader.Insert(r);
					}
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
		/// Removes both prices at once. A product without a custom price row affects zero rows and
		/// raises no error.
		/// </summary>
		internal void DeleteIndustryCustomPrice(int productId)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				var cmd = conn.CreateCommand();
				// productId goes in as a parameter rather than being concatenated into the SQL
				// text.
				cmd.CommandText = "DELETE FROM IndustryCustomPrices WHERE ProductId = @productId";
				cmd.Parameters.AddWithValue("@productId", productId);
				cmd.ExecuteNonQuery();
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
		/// Returns null when there is no custom price row for productId; otherwise returns the
		/// prices together with type details.
		/// </summary>
		internal IndustryCustomPriceModel GetCustomIndustryPrice(int productId)
		{
			var conn = new SqlCeConnection(_connectionString);
			try
			{
				conn.Open();
				var cmd = conn.CreateCommand();
				// P.* yields ProductId, BuyPrice and SellPrice at ordinals 0 to 2, so the Types
				// columns start at ordinal 3. The LEFT JOIN keeps the price row even without a
				// matching Types row, and the four type fields then read as null.
				cmd.CommandText = "select P.*, T.TypeName, T.GroupId, T.MetaGroupId, T.MarketGroupId from IndustryCustomPrices P left join Types T on T.TypeId = P.ProductId where P.ProductId = @productId";
				cmd.Parameters.AddWithValue("@productId", productId);
				IndustryCustomPriceModel cp = null;
				using (var reader = cmd.ExecuteReader())
				{
					// Only the first row is read, and cp stays null when there is none.
					if (reader.Read())
					{
						// Ordinal 5 is read twice: a null MetaGroupId stays null, and any other
						// byte is cast to MetaGroupEnum.
						cp = new IndustryCustomPriceModel()
						{
							ProductId = reader.GetInt32(0),
							BuyPrice = reader.GetNullableDouble(1),
							SellPrice = reader.GetNullableDouble(2),
							Name = reader.GetNullableString(3),
							GroupId = reader.GetNullableInt(4),
							MetaGroup = reader.GetNullableByte(5).HasValue ? (MetaGroupEnum)reader.GetNullableByte(5) : null,
							MarketGroupId = reader.GetNullableInt(6)
						};
					}
				}
				// Returning inside try still runs finally, so the connection is closed after the
				// value is produced.
				return cp;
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

		#endregion Industry CustomPrice Methods
	}
}
