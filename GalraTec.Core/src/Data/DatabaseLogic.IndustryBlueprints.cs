/*
 * Reads and writes blueprint industry data in a SQL Server Compact database: blueprint IDs of
 * active jobs, published product type IDs, the full model of one blueprint or of every published
 * blueprint, and an import that merges SDE blueprint data into the tables. Every method that opens
 * a connection closes it in a finally block, while the private import helpers work on commands of
 * the caller's open connection. The readers first build an IndustryModel from the
 * IndustryBlueprints row, then attach activity models from IndustryActivities, and only afterwards
 * hang materials, products and skills on those activity models, so activities must be read before
 * the other three tables. The import visits each blueprint's six possible activities and, for each
 * blueprint and activity pair, updates matching child rows, deletes stale ones and inserts new
 * ones.
 */
using EsiSharp;
using GalraTec.Core.Models;
using GalraTec.Core.Sde.YamlModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

namespace GalraTec.Core.Data
{
    internal partial class DatabaseLogic
    {
        /// <summary>
        /// Loads the blueprint IDs of all active industry jobs of the given owners.
        /// </summary>
        /// <param name="owners">Owner IDs</param>
        /// <returns>Blueprint IDs of active industry jobs</returns>
        internal HashSet<long> GetActiveIndustryJobItemIds(params int[] owners)
        {
            // The connection is created per call and closed in finally, so it is released on a
            // normal return, on the return from inside the reader block and on any exception.
            SqlCeConnection connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                // Owner IDs are joined into a comma-separated list that is spliced straight into
                // the IN clause; for example, owners 5 and 7 give "IN (5,7)". Only the status
                // value goes through a parameter.
                string ownersStr = string.Join(',', owners);
                command.CommandText = "select J.BlueprintId from IndustryJobs J where J.OwnerId IN (" + ownersStr + ")  and J.Status<=@status";
                // A row is kept when its stored status byte is at most the byte value of
                // IndustryJobStatus.Ready, so every status whose value is not above Ready counts
                // as active.
                command.Parameters.AddWithValue("@status", (byte)IndustryJobStatus.Ready);
                // A HashSet collapses duplicates, so a blueprint used by several matching jobs
                // appears once; despite the variable name, the column read is BlueprintId.
                HashSet<long> typeIds = new HashSet<long>();
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Column 0 is read as a 64-bit integer to match the long elements of the
                        // returned set.
                        long typeId = reader.GetInt64(0);
                        _ = typeIds.Add(typeId);
                    }
                    // Returning inside the using block still disposes the reader first, then runs
                    // the finally block that closes the connection.
                    return typeIds;
                }
            }
            catch (Exception)
            {
                // The catch only rethrows the original exception, so callers see it unchanged once
                // the connection has been closed.
                throw;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Returns the distinct product type IDs of all industry activities whose product type is
        /// published and has a market group; the list keeps the order in which the database returns
        /// the rows.
        /// </summary>
        internal List<int> GetIndustryProductIDs()
        {
            SqlCeConnection connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                // Although written as a left join, the WHERE conditions on T drop any product
                // without a Types row, because T.Published is null for such rows and fails the
                // equality. The distinct keyword removes products made by several blueprints or
                // activities.
                command.CommandText = "select distinct I.ProductId from IndustryActivityProducts I left join Types T on T.TypeId = I.ProductId where T.Published = 1 and T.MarketGroupId is not null";
                List<int> productIds = new List<int>();
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // ProductId is read as a 32-bit integer, unlike the 64-bit BlueprintId in
                        // the jobs query.
                        int productId = reader.GetInt32(0);
                        productIds.Add(productId);
                    }
                }
                return productIds;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Retrieves the industry model for a given blueprint from the database.
        /// </summary>
        /// <param name="blueprintTypeId">Blueprint type ID</param>
        /// <returns>Industry model or null</returns>
        internal IndustryModel? GetIndustryModel(int blueprintTypeId)
        {
            SqlCeConnection connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                // The join yields I.* followed by TypeName. The reads below assume
                // IndustryBlueprints has exactly two columns, BlueprintId at 0 and the production
                // limit at 1, so TypeName lands at index 2.
                command.CommandText = "select I.*, T.TypeName from IndustryBlueprints I left join Types T on T.TypeId = I.BlueprintId where I.BlueprintId=@typeId";
                // This single @typeId parameter stays on the command and is reused by the three
                // later queries, which replace only CommandText. Removing or renaming it here
                // would break all of them.
                command.Parameters.AddWithValue("@typeId", blueprintTypeId);
                // The model stays null when the blueprint has no IndustryBlueprints row. In that
                // case none of the later queries run and null is returned.
                IndustryModel? model = null;
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    // Only the first row is used, and any further rows are ignored.
                    if (reader.Read())
                    {
                        model = new IndustryModel()
                        {
                            BlueprintTypeId = blueprintTypeId,
                            ProductionLimit = reader.GetInt32(1), // maxProductionLimit
                            BlueprintName = reader.GetNullableString(2) // TypeName (from join)
                        };
                    }
                }
                // The remaining queries run on the same open connection after the first reader has
                // been disposed.
                if (model != null)
                {
                    // Get all industry activities of the blueprint
                    command.CommandText = "select I.* from IndustryActivities I where I.BlueprintId=@typeId";
                    // Activities are loaded before materials, products and skills because those
                    // three look up the activity models created here.
                    using (SqlCeDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Column 1 holds the activity as a byte and is cast directly to
                            // IndustryActivity; column 2 holds the base time.
                            IndustryActivity activity = (IndustryActivity)reader.GetByte(1);
                            IndustryActivityModel activityModel = new IndustryActivityModel()
                            {
                                BaseTime = reader.GetInt32(2)
                            };
                            // An activity value not listed in this switch is read and discarded. A
                            // second row for the same activity would replace the earlier model.
                            switch (activity)
                            {
                                case IndustryActivity.Manufacturing:
                                    model.Manufacture = activityModel;
                                    break;
                                case IndustryActivity.ResearchTime:
                                    model.ResearchTE = activityModel;
                                    break;
                                case IndustryActivity.ResearchMaterial:
                                    model.ResearchME = activityModel;
                                    break;
                                case IndustryActivity.Copying:
                                    model.Copy = activityModel;
                                    break;
                                case IndustryActivity.Invention:
                                    model.Invention = activityModel;
                                    break;
                                case IndustryActivity.Reaction:
                                    model.Reaction = activityModel;
                                    break;
                            }
                        }
                    }
                    // Get all required materials of the blueprint
                    command.CommandText = "select I.*, T.TypeName from IndustryActivityMaterials I left join Types T on T.TypeId = I.MaterialId where I.BlueprintId=@typeId";
                    using (SqlCeDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            IndustryActivity activity = (IndustryActivity)reader.GetByte(1);
                            IndustryItemModel item = new IndustryItemModel()
                            {
                                TypeId = reader.GetInt32(2),
                                Quantity = reader.GetInt32(3),
                                TypeName = reader.GetNullableString(4) // TypeName (from join)
                            };
                            // The switch expression has no default arm, so an activity byte
                            // outside the six cases throws SwitchExpressionException. A listed
                            // activity that had no IndustryActivities row yields null here, and
                            // the Add on the next line then throws NullReferenceException.
                            IndustryActivityModel? activityModel = activity switch
                            {
                                IndustryActivity.Manufacturing => model.Manufacture,
                                IndustryActivity.ResearchTime => model.ResearchTE,
                                IndustryActivity.ResearchMaterial => model.ResearchME,
                                IndustryActivity.Copying => model.Copy,
                                IndustryActivity.Invention => model.Invention,
                                IndustryActivity.Reaction => model.Reaction
                            };
                            // Each material goes to the activity it was recorded for; for example,
                            // a row with the Invention activity lands in
                            // model.Invention.Materials.
                            activityModel.Materials.Add(item);
                        }
                    }
                    // Get all produced products of the blueprint
                    command.CommandText = "select I.*, T.TypeName from IndustryActivityProducts I left join Types T on T.TypeId = I.ProductId where I.BlueprintId=@typeId";
                    using (SqlCeDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            IndustryActivity activity = (IndustryActivity)reader.GetByte(1);
                            // Products carry an optional probability in column 4, so the joined
                            // TypeName moves to column 5, one place later than in the materials
                            // query.
                            IndustryItemModel item = new()
                            {
                                TypeId = reader.GetInt32(2),
                                Quantity = reader.GetInt32(3),
                                Probability = reader.GetNullableFloat(4),
                                TypeName = reader.GetNullableString(5) // TypeName (from join)
                            };
                            // The lookup works as for materials and fails the same way for an
                            // unknown activity or a missing activity model.
                            IndustryActivityModel? activityModel = activity switch
                            {
                                IndustryActivity.Manufacturing => model.Manufacture,
                                IndustryActivity.ResearchTime => model.ResearchTE,
                                IndustryActivity.ResearchMaterial => model.ResearchME,
                                IndustryActivity.Copying => model.Copy,
                                IndustryActivity.Invention => model.Invention,
                                IndustryActivity.Reaction => model.Reaction
                            };
                            activityModel.Products.Add(item);
                        }
                    }
                    // Get all required skills of the blueprint
                    command.CommandText = "select I.*, T.TypeName from IndustryActivitySkills I left join Types T on T.TypeId = I.SkillId where I.BlueprintId=@typeId";
                    using (SqlCeDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            IndustryActivity activity = (IndustryActivity)reader.GetByte(1);
                            // Skill rows store the required level as a byte in column 3, with the
                            // skill name from the join at column 4.
                            IndustrySkillModel item = new()
                            {
                                SkillId = reader.GetInt32(2),
                                SkillLevel = reader.GetByte(3),
                                SkillName = reader.GetNullableString(4) // TypeName (from join)
                            };
                            IndustryActivityModel? activityModel = activity switch
                            {
                                IndustryActivity.Manufacturing => model.Manufacture,
                                IndustryActivity.ResearchTime => model.ResearchTE,
                                IndustryActivity.ResearchMaterial => model.ResearchME,
                                IndustryActivity.Copying => model.Copy,
                                IndustryActivity.Invention => model.Invention,
                                IndustryActivity.Reaction => model.Reaction
                            };
                            activityModel.Skills.Add(item);
                        }
                    }
                }
                // Every activity model that was found now has its materials, products and skills
                // filled in database order.
                return model;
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
        /// Retrieves all industry models for each blueprint from the database.
        /// </summary>
        /// <returns>Industry models</returns>
        internal Dictionary<int, IndustryModel> GetIndustryModels()
        {
            SqlCeConnection connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                // Get all industry blueprints
                command.CommandText = "select I.*, T.TypeName, T.MetaGroupId, T.MarketGroupId, T.GroupId from IndustryBlueprints I left join Types T on T.TypeId = I.BlueprintId where T.Published = 1";
                Dictionary<int, IndustryModel> models = new Dictionary<int, IndustryModel>();
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Columns 3 to 5 come from the join and may be null. MetaGroupId is cast
                        // to MetaGroupEnum only when a value is present; otherwise MetaGroup stays
                        // null.
                        IndustryModel model = new IndustryModel()
                        {
                            BlueprintTypeId = reader.GetInt32(0),
                            ProductionLimit = reader.GetInt32(1), // maxProductionLimit
                            BlueprintName = reader.GetNullableString(2), // TypeName (from join)
                            MetaGroup = reader.GetNullableByte(3) is byte b ? (MetaGroupEnum)b : null, // MetaGroupId (from join)
                            MarketGroupId = reader.GetNullableInt(4), // MarketGroupId (from join)
                            GroupId = reader.GetNullableInt(5) // GroupId (from join)
                        };
                        // Dictionary.Add throws ArgumentException if the same BlueprintId is
                        // returned twice, and that ends the whole load.
                        models.Add(model.BlueprintTypeId, model);
                    }
                }
                // Get all industry activities of all blueprints
                command.CommandType = CommandType.TableDirect;
                command.CommandText = "IndustryActivities";
                command.IndexName = "PK_IndustryActivities";
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int blueprintTypeId = reader.GetInt32(0);
                        // Activities of blueprints filtered out above are skipped. The same lookup
                        // guards the three later reads.
                        if (!models.TryGetValue(blueprintTypeId, out IndustryModel? model))
                            continue;
                        IndustryActivity activity = (IndustryActivity)reader.GetByte(1);
                        IndustryActivityModel activityModel = new IndustryActivityModel()
                        {
                            BaseTime = reader.GetInt32(2)
                        };
                        switch (activity)
                        {
                            case IndustryActivity.Manufacturing:
                                model.Manufacture = activityModel;
                                break;
                            case IndustryActivity.ResearchTime:
                                model.ResearchTE = activityModel;
                                break;
                            case IndustryActivity.ResearchMaterial:
                                model.ResearchME = activityModel;
                                break;
                            case IndustryActivity.Copying:
                                model.Copy = activityModel;
                                break;
                            case IndustryActivity.Invention:
                                model.Invention = activityModel;
                                break;
                            case IndustryActivity.Reaction:
                                model.Reaction = activityModel;
                                break;
                            default:
                                break;
                        }
                    }
                }
                // Get all required materials of each blueprint
                command.CommandType = CommandType.Text;
                // The child queries have no WHERE clause, so they read rows for every blueprint
                // and rely on the dictionary lookup to discard those that were not loaded.
                command.CommandText = "select I.*, T.TypeName, T.GroupId from IndustryActivityMaterials I left join Types T on T.TypeId = I.MaterialId";
                command.IndexName = null;
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int blueprintTypeId = reader.GetInt32(0);
                        if (!models.TryGetValue(blueprintTypeId, out IndustryModel? model))
                            continue;
                        IndustryActivity activity = (IndustryActivity)reader.GetByte(1);
                        IndustryItemModel itemModel = new IndustryItemModel()
                        {
                            TypeId = reader.GetInt32(2),
                            Quantity = reader.GetInt32(3),
                            TypeName = reader.GetNullableString(4), // TypeName (from join)
                            GroupId = reader.GetNullableInt(5) // GroupId (from join)
                        };
                        // As in the single-blueprint reader, an unlisted activity throws from the
                        // switch expression. A listed activity without a loaded activity model
                        // leaves null, so the Add below throws.
                        IndustryActivityModel? activityModel = activity switch
                        {
                            IndustryActivity.Manufacturing => model.Manufacture,
                            IndustryActivity.ResearchTime => model.ResearchTE,
                            IndustryActivity.ResearchMaterial => model.ResearchME,
                            IndustryActivity.Copying => model.Copy,
                            IndustryActivity.Invention => model.Invention,
                            IndustryActivity.Reaction => model.Reaction
                        };
                        activityModel.Materials.Add(itemModel);
                    }
                }
                // Get all produced products of each blueprint
                command.CommandText = "select I.*, T.TypeName, T.GroupId, T.MetaGroupId, T.Published, T.MarketGroupId from IndustryActivityProducts I left join Types T on T.TypeId = I.ProductId";
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int blueprintTypeId = reader.GetInt32(0);
                        if (!models.TryGetValue(blueprintTypeId, out IndustryModel? model))
                            continue;
                        IndustryActivity activity = (IndustryActivity)reader.GetByte(1);
                        // The five table columns (blueprint, activity, product, quantity,
                        // probability) are followed by TypeName, GroupId, MetaGroupId, Published
                        // and MarketGroupId at indexes 5 to 9.
                        IndustryItemModel itemModel = new()
                        {
                            TypeId = reader.GetInt32(2),
                            Quantity = reader.GetInt32(3),
                            Probability = reader.GetNullableFloat(4),
                            TypeName = reader.GetNullableString(5),
                            GroupId = reader.GetNullableInt(6),
                            MetaGroup = reader.GetNullableByte(7) is byte b ? (MetaGroupEnum)b : null,
                            Published = reader.GetBoolean(8),
                            MarketGroupId = reader.GetNullableInt(9)
                        };
                        IndustryActivityModel? activityModel = activity switch
                        {
                            IndustryActivity.Manufacturing => model.Manufacture,
                            IndustryActivity.ResearchTime => model.ResearchTE,
                            IndustryActivity.ResearchMaterial => model.ResearchME,
                            IndustryActivity.Copying => model.Copy,
                            IndustryActivity.Invention => model.Invention,
                            IndustryActivity.Reaction => model.Reaction
                        };
                        activityModel.Products.Add(itemModel);
                    }
                }
                // Get all required skills of each blueprint
                command.CommandText = "select I.*, T.TypeName from IndustryActivitySkills I left join Types T on T.TypeId = I.SkillId";
                using (SqlCeDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int blueprintTypeId = reader.GetInt32(0);
                        if (!models.TryGetValue(blueprintTypeId, out IndustryModel? model))
                            continue;
                        IndustryActivity activity = (IndustryActivity)reader.GetByte(1);
                        IndustrySkillModel itemModel = new()
                        {
                            SkillId = reader.GetInt32(2),
                            SkillLevel = reader.GetByte(3),
                            SkillName = reader.GetNullableString(4) // TypeName (from join)
                        };
                        IndustryActivityModel? activityModel = activity switch
                        {
                            IndustryActivity.Manufacturing => model.Manufacture,
                            IndustryActivity.ResearchTime => model.ResearchTE,
                            IndustryActivity.ResearchMaterial => model.ResearchME,
                            IndustryActivity.Copying => model.Copy,
                            IndustryActivity.Invention => model.Invention,
                            IndustryActivity.Reaction => model.Reaction
                        };
                        activityModel.Skills.Add(itemModel);
                    }
                }
                // The result maps each published blueprint type ID to its model. It includes
                // blueprints with no activity rows, whose activity properties are not assigned
                // here.
                return models;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // The connection is closed here on both success and failure; the models already
                // built are returned only on success.
                connection.Close();
            }
        }

        /// <summary>
        /// Import industry blueprints (blueprint, activities, skills, inputs, outputs) from blueprint info. 
        /// </summary>
        /// <param name="blueprints">Blueprint information from SDE file</param>
        internal void ImportIndustryBlueprints(Dictionary<int, BlueprintYaml> blueprints)
        {
            SqlCeConnection connection = new SqlCeConnection(_connectionString);
            try
            {
                connection.Open();
                SqlCeCommand command = connection.CreateCommand();
                // Use table direct with index for fast (but very limited) access
                command.CommandType = CommandType.TableDirect;
                command.CommandText = "IndustryBlueprints";
                command.IndexName = "PK_IndustryBlueprints";
                // This updatable result set over IndustryBlueprints stays open for the whole
                // import.
                using (SqlCeResultSet resultSet = command.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    // The same command is reconfigured and executed again to open a second
                    // updatable result set over IndustryActivities, while the first one is still
                    // in use.
                    command.CommandType = CommandType.TableDirect;
                    command.CommandText = "IndustryActivities";
                    command.IndexName = "PK_IndustryActivities";
                    using (SqlCeResultSet activities = command.ExecuteResultSet(ResultSetOptions.Updatable))
                    {
                        // Three more commands, one per child table, are created once and reused
                        // for every blueprint and activity. Each helper calls SetRange on them
                        // with the blueprint and activity values for the named index.
                        SqlCeCommand command2 = connection.CreateCommand();
                        command2.CommandType = CommandType.TableDirect;
                        command2.CommandText = "IndustryActivityMaterials";
                        command2.IndexName = "IDX_IndustryActivityMaterials_BlueprintActivity";
                        SqlCeCommand command3 = connection.CreateCommand();
                        command3.CommandType = CommandType.TableDirect;
                        command3.CommandText = "IndustryActivitySkills";
                        command3.IndexName = "IDX_IndustryActivitySkills_BlueprintActivity";
                        SqlCeCommand command4 = connection.CreateCommand();
                        command4.CommandType = CommandType.TableDirect;
                        command4.CommandText = "IndustryActivityProducts";
                        command4.IndexName = "IDX_IndustryActivityProducts_BlueprintActivity";
                        // Deconstructing each dictionary entry gives the blueprint type ID key and
                        // its SDE data.
                        foreach ((int blueprintId, BlueprintYaml info) in blueprints)
                        {
                            // Create or update the blueprint
                            if (resultSet.Seek(DbSeekOptions.FirstEqual, blueprintId) && resultSet.Read())
                            {
                                // Seek on the key index positions the result set at the matching
                                // row and Read moves onto it. Only column 1, the production limit,
                                // is then overwritten. For example, a stored (1000, 10) with an
                                // SDE limit of 20 becomes (1000, 20), and a missing blueprint 1000
                                // is inserted as a new row (1000, 20).
                                resultSet.SetInt32(1, info.maxProductionLimit);
                                resultSet.Update();
                            }
                            else
                            {
                                var rs2 = resultSet.CreateRecord();
                                rs2.SetInt32(0, blueprintId);
                                rs2.SetInt32(1, info.maxProductionLimit);
                                resultSet.Insert(rs2);
                            }
                            // Create or update the activities of the blueprint (manufacturing, research material/time, copying, invention, reaction)
                            ActivityYaml activity;
                            // Each of the six activity kinds is handled the same way, and only
                            // when it is present in the SDE data. For an absent activity none of
                            // the helpers is called, so stored rows for that blueprint and
                            // activity stay as they are.
                            if ((activity = info.activities.manufacturing) != null)
                            {
                                // The activity row goes through the shared activities result set,
                                // while materials, skills and products each use their own command.
                                // The activity enum is passed as a byte to match the stored
                                // column.
                                ImportActivity(activities, blueprintId, (byte)IndustryActivity.Manufacturing, activity.time);
                                ImportMaterials(command2, blueprintId, (byte)IndustryActivity.Manufacturing, activity.materials);
                                ImportSkills(command3, blueprintId, (byte)IndustryActivity.Manufacturing, activity.skills);
                                ImportProducts(command4, blueprintId, (byte)IndustryActivity.Manufacturing, activity.products);
                            }
                            if ((activity = info.activities.research_time) != null)
                            {
                                ImportActivity(activities, blueprintId, (byte)IndustryActivity.ResearchTime, activity.time);
                                ImportMaterials(command2, blueprintId, (byte)IndustryActivity.ResearchTime, activity.materials);
                                ImportSkills(command3, blueprintId, (byte)IndustryActivity.ResearchTime, activity.skills);
                                ImportProducts(command4, blueprintId, (byte)IndustryActivity.ResearchTime, activity.products);
                            }
                            if ((activity = info.activities.research_material) != null)
                            {
                                ImportActivity(activities, blueprintId, (byte)IndustryActivity.ResearchMaterial, activity.time);
                                ImportMaterials(command2, blueprintId, (byte)IndustryActivity.ResearchMaterial, activity.materials);
                                ImportSkills(command3, blueprintId, (byte)IndustryActivity.ResearchMaterial, activity.skills);
                                ImportProducts(command4, blueprintId, (byte)IndustryActivity.ResearchMaterial, activity.products);
                            }
                            if ((activity = info.activities.copying) != null)
                            {
                                ImportActivity(activities, blueprintId, (byte)IndustryActivity.Copying, activity.time);
                                ImportMaterials(command2, blueprintId, (byte)IndustryActivity.Copying, activity.materials);
                                ImportSkills(command3, blueprintId, (byte)IndustryActivity.Copying, activity.skills);
                                ImportProducts(command4, blueprintId, (byte)IndustryActivity.Copying, activity.products);
                            }
                            if ((activity = info.activities.invention) != null)
                            {
                                ImportActivity(activities, blueprintId, (byte)IndustryActivity.Invention, activity.time);
                                ImportMaterials(command2, blueprintId, (byte)IndustryActivity.Invention, activity.materials);
                                ImportSkills(command3, blueprintId, (byte)IndustryActivity.Invention, activity.skills);
                                ImportProducts(command4, blueprintId, (byte)IndustryActivity.Invention, activity.products);
                            }
                            if ((activity = info.activities.reaction) != null)
                            {
                                ImportActivity(activities, blueprintId, (byte)IndustryActivity.Reaction, activity.time);
                                ImportMaterials(command2, blueprintId, (byte)IndustryActivity.Reaction, activity.materials);
                                ImportSkills(command3, blueprintId, (byte)IndustryActivity.Reaction, activity.skills);
                                ImportProducts(command4, blueprintId, (byte)IndustryActivity.Reaction, activity.products);
                            }
                        }
                    }
                }
            }
            finally
            {
                // The connection is closed even when a helper throws partway through. Rows written
                // before the failure are not undone by this method.
                connection.Close();
            }
        }

        /// <summary>
        /// Brings the stored products of one blueprint activity in line with the SDE list: matching
        /// rows are updated, rows no longer listed are deleted and the rest of the list is
        /// inserted. For example, stored products A and B with SDE products B and C result in A
        /// being deleted, B updated and C inserted.
        /// </summary>
        private void ImportProducts(SqlCeCommand cmd, int blueprintId, byte activityId, List<ActivityItemTypeYaml> products)
        {
            // A null or empty list returns before the table is touched, so the stored products for
            // this blueprint and activity are kept.
            if (products is null || products.Count == 0)
                return;
            // Match with the key (blueprintId, activityId) and no end key limits the result set to
            // rows with both values. The range is set again on every call because the command is
            // shared across all blueprints and activities.
            cmd.SetRange(DbRangeOptions.Match, new object[] { blueprintId, activityId }, null);
            using (SqlCeResultSet existing2 = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                if (existing2.HasRows)
                {
                    while (existing2.Read())
                    {
                        int productId = existing2.GetInt32(2);
                        // Find returns the first SDE item with this type ID, so duplicate entries
                        // in the list match one stored row at a time.
                        ActivityItemTypeYaml item = products.Find(x => x.typeID == productId);
                        if (item != null)
                        {
                            existing2.SetInt32(3, item.quantity);
                            existing2.SetValue(4, item.probability.OrDbNull());
                            existing2.Update();
                            // Removing the matched item keeps it out of the insert loop below. It
                            // also changes the caller's list, so the SDE data passed to the import
                            // loses the items that were already stored.
                            products.Remove(item);
                        }
                        else
                        {
                            // Deletes the current stored row, for example a product that no longer
                            // appears in the SDE data.
                            existing2.Delete();
                        }
                    }
                }
                // Only items without a stored counterpart remain here. Each one becomes a new row
                // with blueprint, activity, type ID, quantity and probability at columns 0 to 4.
                foreach (ActivityItemTypeYaml item in products)
                {
                    var rs2 = existing2.CreateRecord();
                    rs2.SetInt32(0, blueprintId);
                    rs2.SetByte(1, activityId);
                    rs2.SetInt32(2, item.typeID);
                    rs2.SetInt32(3, item.quantity);
                    rs2.SetValue(4, item.probability.OrDbNull());
                    existing2.Insert(rs2);
                }
            }
        }

        /// <summary>
        /// Uses the same update, delete and insert merge as the products helper, applied to
        /// required skills. The level byte is the only non-key value that is written.
        /// </summary>
        private void ImportSkills(SqlCeCommand cmd, int blueprintId, byte activityId, List<ActivitySkillYaml> skills)
        {
            if (skills is null || skills.Count == 0)
                return;
            cmd.SetRange(DbRangeOptions.Match, new object[] { blueprintId, activityId }, null);
            using (SqlCeResultSet existing2 = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                if (existing2.HasRows)
                {
                    while (existing2.Read())
                    {
                        int skillId = existing2.GetInt32(2);
                        ActivitySkillYaml item = skills.Find(x => x.typeID == skillId);
                        if (item != null)
                        {
                            existing2.SetByte(3, item.level);
                            existing2.Update();
                            // As with products, the matched skill is removed from the caller's
                            // list so that only unmatched skills reach the insert loop.
                            skills.Remove(item);
                        }
                        else
                        {
                            existing2.Delete();
                        }
                    }
                }
                foreach (ActivitySkillYaml item in skills)
                {
                    var rs2 = existing2.CreateRecord();
                    rs2.SetInt32(0, blueprintId);
                    rs2.SetByte(1, activityId);
                    rs2.SetInt32(2, item.typeID);
                    rs2.SetByte(3, item.level);
                    // A skill type ID repeated in the SDE list can survive the match step and then
                    // fail on insert as a duplicate. Only a SqlCeException whose message starts
                    // with "A duplicate" is swallowed; any other failure propagates.
                    try
                    {
                        existing2.Insert(rs2);
                    }
                    catch (SqlCeException ex) when (ex.Message.StartsWith("A duplicate"))
                    {
                        // ignore due to weird duplications in the yaml files
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same merge for materials, where quantity is the only value stored besides the
        /// keys. Unlike skills, a failing insert here is not caught and propagates to the caller.
        /// </summary>
        private void ImportMaterials(SqlCeCommand cmd, int blueprintId, byte activityId, List<ActivityItemTypeYaml> materials)
        {
            if (materials is null || materials.Count == 0)
                return;
            cmd.SetRange(DbRangeOptions.Match, new object[] { blueprintId, activityId }, null);
            using (SqlCeResultSet existing2 = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                if (existing2.HasRows)
                {
                    while (existing2.Read())
                    {
                        // Column 2 holds the material type ID, which is matched against the SDE
                        // typeID.
                        int materialId = existing2.GetInt32(2);
                        ActivityItemTypeYaml item = materials.Find(x => x.typeID == materialId);
                        if (item != null)
                        {
                            existing2.SetInt32(3, item.quantity);
                            existing2.Update();
                            materials.Remove(item);
                        }
                        else
                        {
                            existing2.Delete();
                        }
                    }
                }
                // New rows are inserted in the order of the remaining SDE list.
                foreach (ActivityItemTypeYaml item in materials)
                {
                    var rs2 = existing2.CreateRecord();
                    rs2.SetInt32(0, blueprintId);
                    rs2.SetByte(1, activityId);
                    rs2.SetInt32(2, item.typeID);
                    rs2.SetInt32(3, item.quantity);
                    existing2.Insert(rs2);
                }
            }
        }
    }
}
