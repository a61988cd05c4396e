/*
 * Loads, saves and deletes production ledger projects with their jobs and materials in a SQL
 * Server Compact database, and keeps industry favorites and per-system cost indices up to date.
 * Every method opens its own connection, does its work, and closes the connection in a finally
 * block, so nothing is shared between calls except the two static group-id sets filled while
 * loading. Loading runs in a fixed order: projects, then group ids, then jobs, then materials, and
 * finally the jobs of each project are merged into tasks. Saving follows the same parent-to-child
 * order, because each child row takes its keys from the parent written just before it.
 */
namespace GalraTec.Core.Data;

using GalraTec.Core.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlServerCe;
using EsiSharp;
using System.Data.Common;

internal partial class DatabaseLogic
{ 
    private static HashSet<int> ReadGroupIds(SqlCeCommand cmd, string sql, int id)
    {
        cmd.CommandText = sql;
        cmd.Parameters.AddWithValue("@id", id);
        HashSet<int> groups = [];
        using (SqlCeDataReader reader = cmd.ExecuteReader())
            while (reader.Read())
                groups.Add(reader.GetInt32(0));
        cmd.Parameters.Clear();
        return groups;
    }

    /// <summary>
    /// Builds projects filtered by completion state, attaches their jobs and materials, then groups
    /// jobs that describe the same output into tasks. Jobs or materials whose project was filtered
    /// out are skipped, so only the selected projects are ever touched.
    /// </summary>
    internal List<ProductionProject> GetProductionProjects(bool activeProjects = true)
    {
        using SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();

            // Get all projects
            SqlCeCommand cmd = conn.CreateCommand();
            // TableDirect reads the whole table through its primary-key index without writing any
            // SQL.
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "ProdLedgerProjects";
            cmd.IndexName = "PK_ProdLedgerProjects";

            Dictionary<int, ProductionProject> projectMap = [];
            using(SqlCeDataReader reader = cmd.ExecuteReader())
            {
                while(reader.Read())
                {
                    // Column 3 is the completion date. With activeProjects true, a row with a null
                    // date gives true == true and is kept, while a dated row gives false != true
                    // and is skipped; passing false reverses this and returns only completed
                    // projects.
                    if(reader.IsDBNull(3) != activeProjects)
                        continue;

                    ProductionProject newProject = new()
                    {
                        ProjectId = reader.GetInt32(0),
                        Name = reader.GetString(1),
                        Created = reader.GetDateTime(2),
                        CompletedOn = reader.GetNullableDate(3)
                    };

                    projectMap.Add(newProject.ProjectId, newProject);
                }
            }

            // Get all jobs
            cmd.CommandType = CommandType.Text;
            // Relic blueprints are the types of the Ancient Relics category, reaction formulas the
            // blueprints with a reaction activity.
            s_relicGroups = ReadGroupIds(cmd, "SELECT GroupId FROM Groups WHERE CategoryId = @id", (int)TypeCategoriesEnum.Ancient_Relics);
            // The reaction activity value is cast to byte and then widened to the int parameter
            // that ReadGroupIds expects.
            s_reactionGroups = ReadGroupIds(cmd, "SELECT DISTINCT T.GroupId FROM IndustryActivities A JOIN Types T ON T.TypeId = A.BlueprintId WHERE A.ActivityId = @id", (byte)IndustryActivity.Reaction);
            // Both joins are LEFT joins, so a job whose blueprint or output type is missing from
            // Types still loads, with null name, volume and group id.
            cmd.CommandText = "SELECT PT.*, T1.TypeName, T1.PackagedVolume, T1.GroupId, T2.TypeName, T2.PackagedVolume, T2.GroupId "
                            + "FROM ProdLedgerTasks PT "
                            + "LEFT JOIN Types T1 on T1.TypeId = PT.BlueprintId "
                            + "LEFT JOIN Types T2 on T2.TypeId = PT.OutputTypeId "
                            + "ORDER BY PT.ProjectId, PT.TaskId";
            using(SqlCeDataReader reader = cmd.ExecuteReader())
            {
                while(reader.Read())
                {
                    int projectId = reader.GetInt32(0);
                    // Jobs of projects excluded by the activity filter are dropped here.
                    if(!projectMap.TryGetValue(projectId, out ProductionProject? project))
                        continue;

                    ProductionJob job = new()
                    {
                        ProjectId = projectId,
                        JobId = reader.GetInt32(1),
                        Created = reader.GetDateTime(2),
                        ClosedOn = reader.GetNullableDate(3),
                        FacilityId = reader.GetInt64(4),
                        SystemId = reader.GetInt32(5),
                        Status = (ProductionItemStatus) reader.GetByte(6),
                        Progress = reader.GetFloat(7),
                        Step = reader.GetByte(8),
                        ActivityId = (IndustryActivityType) reader.GetByte(9),
                        BlueprintId = reader.GetInt32(10),
                        BlueprintRuns = reader.GetInt32(11),
                        BlueprintME = (sbyte) reader.GetByte(12),
                        BlueprintTE = (sbyte) reader.GetByte(13),
                        BlueprintPendingTaskId = reader.GetNullableInt(14),
                        JobQuantity = reader.GetInt32(15),
                        JobRuns = reader.GetInt32(16),
                        EstimatedDuration = reader.GetInt32(17),
                        EstimatedCost = reader.GetDouble(18),
                        OutputTypeId = reader.GetInt32(19),
                        OutputQuantity = reader.GetInt32(20),
                        OutputExcess = reader.GetNullableInt(21),
                        OutputRuns = reader.GetNullableInt(22),
                        OutputME = (sbyte?) reader.GetNullableByte(23),
                        OutputTE = (sbyte?) reader.GetNullableByte(24),
                        BlueprintName = reader.GetNullableString(25),
                        BlueprintVol = reader.GetNullableFloat(26),
                        BlueprintGroupId = reader.GetNullableInt(27),
                        OutputType = reader.GetNullableString(28),
                        OutputUnitVol = reader.GetNullableFloat(29),
                        OutputGroupId = reader.GetNullableInt(30),
                    };
                    
                    // A missing blueprint group turns into 0 through GetValueOrDefault. The
                    // reaction check comes first, so a group found in both sets marks the job as a
                    // reaction only.
                    if(s_reactionGroups.Contains(job.BlueprintGroupId.GetValueOrDefault()))
                        job.IsReaction = true;
                    else if(s_relicGroups.Contains(job.BlueprintGroupId.GetValueOrDefault()))
                        job.IsRelic = true;
                    
                    // Jobs are keyed by JobId, which the materials pass below uses to find each
                    // material's parent.
                    project.Jobs.Add(job.JobId, job);
                }
            }

            // Get all materials
            cmd.CommandText = "SELECT M.*, T1.TypeName, T1.PackagedVolume, T1.GroupId FROM ProdLedgerTaskMaterials M LEFT JOIN Types T1 on T1.TypeId = M.MaterialId";
            using(SqlCeDataReader reader = cmd.ExecuteReader())
            {
                while(reader.Read())
                {
                    int projectId = reader.GetInt32(0);
                    if(!projectMap.TryGetValue(projectId, out ProductionProject? project))
                        continue;

                    ProductionTaskMaterial material = new()
                    {
                        ProjectId = projectId,
                        ParentId = reader.GetInt32(1),
                        MaterialId = reader.GetInt32(2),
                        Quantity = reader.GetInt32(3),
                        PendingTaskId = reader.GetNullableInt(4),
                        EstCost = reader.GetDouble(5),
                        MaterialName = reader.GetNullableString(6),
                        UnitVol = reader.GetNullableFloat(7),
                        GroupId = reader.GetNullableInt(8)
                    };

                    // ParentId is the JobId of the owning job, as written by
                    // SaveNewProductionProject.
                    project.Jobs[material.ParentId].Materials.Add(material);
                }
            }

            // Turn jobs into compiled tasks
            foreach(ProductionProject project in projectMap.Values)
            {
                // Tasks come only from earlier jobs in this loop, so the first job of each shape
                // creates its task and every later job with the same shape joins that task.
                foreach(ProductionJob job in project.Jobs.Values)
                {
                    ProductionTask? taskObj;
                    
                    ProductionTask[] tasks;
                    // Without output runs, a job joins a task when the output type, blueprint
                    // ME/TE and job runs all match.
                    if(job.OutputRuns is null)
                    {
                        tasks = project.Tasks.Values.Where(x => 
                            x.OutputTypeId == job.OutputTypeId 
                            && x.BlueprintME == job.BlueprintME
                            && x.BlueprintTE == job.BlueprintTE
                            && x.JobRuns == job.JobRuns).ToArray();
                    }
                    else
                    {
                        // Anything with output runs needs to match them exactly
                        tasks = project.Tasks.Values.Where(x =>
                            x.OutputTypeId == job.OutputTypeId
                            && x.OutputRuns == job.OutputRuns
                            && x.OutputME == job.OutputME
                            && x.OutputTE == job.OutputTE).ToArray();
                    }

                    taskObj = null;
                    // No matching task means this job starts a new one, keyed by the task id that
                    // MakeTask gives it.
                    if(tasks.Length == 0)
                    {
                        // Create new task
                        taskObj = job.MakeTask();
                        project.Tasks.Add(taskObj.TaskId, taskObj);
                    }
                    else
                    {
                        // Get job matching task runs
                        if(tasks.Length > 1)
                        {
                            // The job is left out of every task when more than one task matches,
                            // so its quantities, cost and materials never appear in any task
                            // total.
                            CoreState.Get.Logger.Warning("job has multiple possible parents. Ignoring job", new { project.Name, job.BlueprintName, job.ActivityId }, "GetProductionProjects");
                            continue;
                        }


                        taskObj = tasks[0];
                    }

                    // Invention jobs have their OutputQuantity set to 0 on the job itself before
                    // the totals are added, so they add nothing to the task's output count.
                    taskObj.Jobs.Add(job.JobId, job);
                    // Update task with job details
                    if(job.ActivityId == IndustryActivityType.Invention)
                        job.OutputQuantity = 0;

                    taskObj.OutputQuantity += job.OutputQuantity;
                    taskObj.JobQuantity += job.JobQuantity;
                    taskObj.EstimatedDuration += job.EstimatedDuration;
                    taskObj.EstimatedCost += job.EstimatedCost;

                    // CompletedDuration adds up the estimated duration of completed jobs only. For
                    // example, jobs of 100 and 50 seconds with only the first completed give
                    // EstimatedDuration 150 and CompletedDuration 100.
                    if(job.Status == ProductionItemStatus.Completed)
                        taskObj.CompletedDuration += job.EstimatedDuration;

                    // Group latest datetime
                    if(taskObj.ClosedOn.HasValue)
                    {
                        // A task keeps a close date only while every job merged into it so far has
                        // one. For example, a task closed at 10:00 moves to 12:00 when a job
                        // closed at 12:00 joins, and becomes null when an open job joins. Once
                        // null it stays null, because this block is skipped from then on.
                        if(!job.ClosedOn.HasValue)
                            taskObj.ClosedOn = null;
                        else if(job.ClosedOn > taskObj.ClosedOn)
                            taskObj.ClosedOn = job.ClosedOn;
                    }

                    // Keep lowest status
                    if(job.Status < taskObj.Status)
                        taskObj.Status = job.Status;

                    // Combine materials
                    foreach(ProductionTaskMaterial newMaterial in job.Materials)
                    {
                        // Materials are matched by material id, and quantities and costs are
                        // summed. A job's unit volume replaces the task's value only when the job
                        // has one.
                        ProductionTaskMaterial material = taskObj.Materials[newMaterial.MaterialId];
                        material.Quantity += newMaterial.Quantity;
                        material.EstCost += newMaterial.EstCost;
                        material.UnitVol = newMaterial.UnitVol ?? material.UnitVol;
                    }
                }
            }

            // Projects come back as a new list in the order the dictionary enumerates them.
            return [.. projectMap.Values];
        }
        catch(Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Renames a project in place through the primary-key index. An unknown id returns without any
    /// change or error.
    /// </summary>
    internal void UpdateProductionProjectName(int projectId, string newName)
    {
        using SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "ProdLedgerProjects";
            cmd.IndexName = "PK_ProdLedgerProjects";

            using SqlCeResultSet resultset = cmd.ExecuteResultSet(ResultSetOptions.Updatable);

            // Seek only positions the cursor, and Read makes that row current so that SetString
            // and Update act on it.
            if(!resultset.Seek(DbSeekOptions.FirstEqual, projectId))
                return;

            if(!resultset.Read())
                return;

            // Column 1 holds the project name, the same column SaveNewProductionProject writes.
            resultset.SetString(1, newName);
            resultset.Update();
        }
        catch(Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Writes a new project, its jobs and its materials, and assigns fresh keys on the passed-in
    /// objects along the way. Afterwards the caller's project, jobs and materials carry the stored
    /// ids and creation time.
    /// </summary>
    internal void SaveNewProductionProject(ProductionProject project)
    {
        using SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();
            
            // Get new ID
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT MAX(ProjectId) FROM ProdLedgerProjects";
            object newAssetIdObj = cmd.ExecuteScalar();
            // MAX returns DBNull on an empty table, which gives id 1; otherwise the id is one
            // above the largest existing one, so a maximum of 7 gives 8.
            int newId = (newAssetIdObj == DBNull.Value) ? 1 : (int)newAssetIdObj + 1;
            // All rows of the project share one UTC timestamp.
            DateTime utcNow = DateTime.UtcNow;

            project.ProjectId = newId;
            project.Created = utcNow;

            // Save project
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "ProdLedgerProjects";
            cmd.IndexName = "PK_ProdLedgerProjects";

            // Only id, name and creation time are written here; the completion date column is not
            // set.
            using(SqlCeResultSet resultset = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                SqlCeUpdatableRecord rec = resultset.CreateRecord();
                rec.SetInt32(0, project.ProjectId);
                rec.SetString(1, project.Name);
                rec.SetDateTime(2, project.Created);

                resultset.Insert(rec);
            }

            // Save jobs
            cmd.CommandText = "ProdLedgerTasks";
            cmd.IndexName = "PK_ProdLedgerTasks";
            using(SqlCeResultSet resultset = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // Job ids are renumbered from 0 in the enumeration order of project.Jobs,
                // replacing any ids the jobs had before.
                int jobIndex = 0;
                foreach(ProductionJob job in project.Jobs.Values)
                {
                    // Set new job id
                    job.ProjectId = newId;
                    job.JobId = jobIndex++;
                    job.Created = utcNow;
                    
                    // Save job
                    SqlCeUpdatableRecord rec = resultset.CreateRecord();
                    rec.SetInt32(0, job.ProjectId);
                    rec.SetInt32(1, job.JobId);
                    rec.SetDateTime(2, job.Created);
                    rec.SetValue(3, job.ClosedOn);
                    rec.SetInt64(4, job.FacilityId);
                    rec.SetInt32(5, job.SystemId);
                    rec.SetByte(6, (byte)job.Status);
                    rec.SetFloat(7, job.Progress);
                    rec.SetByte(8, job.Step);
                    rec.SetByte(9, (byte)job.ActivityId);
                    rec.SetInt32(10, job.BlueprintId);
                    rec.SetInt32(11, job.BlueprintRuns);
                    // ME and TE are signed values stored as bytes through the default unchecked
                    // conversion, so -2 is written as 254. The loader's (sbyte) cast turns 254
                    // back into -2.
                    rec.SetByte(12, (byte)job.BlueprintME);
                    rec.SetByte(13, (byte)job.BlueprintTE);
                    rec.SetValue(14, job.BlueprintPendingTaskId);
                    rec.SetInt32(15, job.JobQuantity);
                    rec.SetInt32(16, job.JobRuns);
                    rec.SetInt32(17, job.EstimatedDuration);
                    rec.SetDouble(18, job.EstimatedCost);
                    rec.SetInt32(19, job.OutputTypeId);
                    rec.SetInt32(19, job.OutputTypeId);
                    rec.SetInt32(20, job.OutputQuantity);
                    rec.SetValue(21, job.OutputExcess);
                    rec.SetValue(22, job.OutputRuns);
                    // Nullable ME/TE are cast to byte? so a null is passed as null and a value
                    // keeps the same byte pattern as above.
                    rec.SetValue(23, (byte?) job.OutputME);
                    rec.SetValue(24, (byte?) job.OutputTE);

                    resultset.Insert(rec);
                }
            }

            // Save materials
            cmd.CommandText = "ProdLedgerTaskMaterials";
            cmd.IndexName = "PK_ProdLedgerTaskMaterials";
            // This pass must follow the jobs pass, because each material takes the ProjectId and
            // renumbered JobId that the jobs loop has just assigned.
            using(SqlCeResultSet resultset = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                foreach(ProductionJob job in project.Jobs.Values)
                {
                    // Save materials
                    foreach(ProductionTaskMaterial material in job.Materials)
                    {
                        material.ProjectId = job.ProjectId;
                        material.ParentId = job.JobId;

                        SqlCeUpdatableRecord rec = resultset.CreateRecord();
                        // Name, volume and group are not stored; GetProductionProjects fills them
                        // in from Types through a join.
                        rec.SetInt32(0, material.ProjectId);
                        rec.SetInt32(1, material.ParentId);
                        rec.SetInt32(2, material.MaterialId);
                        rec.SetInt32(3, material.Quantity);
                        rec.SetValue(4, material.PendingTaskId);
                        rec.SetDouble(5, material.EstCost);
                        
                        resultset.Insert(rec);
                    }
                }
            }
        }
        catch(Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Empties the whole production ledger, deleting rows from child to parent so that no material
    /// or task row ever outlives its project.
    /// </summary>
    internal void ResetProductionLedger()
    {
        using SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();

            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "DELETE FROM ProdLedgerTaskMaterials";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "DELETE FROM ProdLedgerTasks";
            cmd.ExecuteNonQuery();
            cmd.CommandText = "DELETE FROM ProdLedgerProjects";
            cmd.ExecuteNonQuery();
        }
        catch(Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Removes one project and all of its task and material rows, deleting from child to parent.
    /// </summary>
    internal void DeleteProdLedgerProject(int projectId)
    {
        using SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();

            // Delete materials
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = "DELETE FROM ProdLedgerTaskMaterials where ProjectId = @projectId";
            // The single @projectId parameter stays on the command and serves all three DELETE
            // statements, since the parameters are never cleared between them.
            cmd.Parameters.AddWithValue("@projectId", projectId);
            cmd.ExecuteNonQuery();

            // Delete jobs
            cmd.CommandText = "DELETE FROM ProdLedgerTasks where ProjectId = @projectId";
            cmd.ExecuteNonQuery();
           
            // Delete project
            cmd.CommandText = "DELETE FROM ProdLedgerProjects where ProjectId = @projectId";
            cmd.ExecuteNonQuery();
        }
        catch(Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Adds a favorite for the key (characterId, typeId) unless it already exists.
    /// </summary>
    internal void AddIndustryFavorite(int characterId, int typeId)
    {
        using SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();
            
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "IndustryFavorites";
            cmd.IndexName = "PK_IndustryFavorites";

            using SqlCeResultSet resultset = cmd.ExecuteResultSet(ResultSetOptions.Updatable);

            // A Seek on the composite primary key finds an existing pair, and the method returns
            // so no duplicate row is inserted.
            if(resultset.Seek(DbSeekOptions.FirstEqual, characterId, typeId))
                return;

            SqlCeUpdatableRecord rec = resultset.CreateRecord();
            rec.SetInt32(0, characterId);
            rec.SetInt32(1, typeId);

            resultset.Insert(rec);
        }
        catch(Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Deletes the favorite row for the pair, and does nothing when the pair is absent.
    /// </summary>
    internal void RemoveIndustryFavorite(int characterId, int typeId)
    {
        using SqlCeConnection conn = new(_connectionString);
        
        try
        {
            conn.Open();
            
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "IndustryFavorites";
            cmd.IndexName = "PK_IndustryFavorites";

            using SqlCeResultSet resultset = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
            
            if(!resultset.Seek(DbSeekOptions.FirstEqual, characterId, typeId))
                return;

            // Read makes the found row current so that Delete removes that row and not some other
            // one.
            if(!resultset.Read())
                return;

            resultset.Delete();
        }
        catch(Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }
    /// <summary>
    /// Upserts one cost index row for each pair of solar system and activity, keyed on
    /// (SolarSystemId, activity byte).
    /// </summary>
    internal void UpdateSystemCostIndex(List<EsiSharp.SystemCostIndex> list)
    {
        using SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "SystemCostIndex";
            cmd.IndexName = "PK_SystemCostIndex";

            using SqlCeResultSet resultset = cmd.ExecuteResultSet(ResultSetOptions.Updatable);

            foreach(EsiSharp.SystemCostIndex systemCost in list)
            {
                foreach(EsiSharp.ActivityCostIndex activity in systemCost.CostIndices)
                {
                    // When the pair exists, Read makes the row current and column 2 takes the new
                    // index. When it does not, a new row is inserted with the same three columns.
                    if(resultset.Seek(DbSeekOptions.FirstEqual, systemCost.SolarSystemId, (byte)activity.Activity))
                    {
                        // Update
                        resultset.Read();
                        resultset.SetFloat(2, activity.CostIndex);
                        resultset.Update();
                    }
                    else
                    {
                        // Insert
                        SqlCeUpdatableRecord rec = resultset.CreateRecord();
                        rec.SetInt32(0, systemCost.SolarSystemId);
                        rec.SetByte(1, (byte) activity.Activity);
                        rec.SetFloat(2, activity.CostIndex);

                        resultset.Insert(rec);
                    }
                }
            }
        }
        catch(Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Writes all six activity indices for one system, then stores its FwLevel on the Systems row.
    /// </summary>
    internal void UpdateSystemCostIndex(CostIndexModel sci)
    {
        // Update cost index values
        List<EsiSharp.SystemCostIndex> sciList = [];
        // Any activity whose tax is null in the model is stored as 0.14.
        sciList.Add(new EsiSharp.SystemCostIndex
        {
            SolarSystemId = sci.SystemId,
            CostIndices = new List<EsiSharp.ActivityCostIndex>
            {
                new() { Activity = IndustryActivity.Manufacturing, CostIndex = sci.TaxManufacturing.GetValueOrDefault(0.14f) },
                new() { Activity = IndustryActivity.ResearchTimeEfficiency, CostIndex = sci.TaxResearchTE.GetValueOrDefault(0.14f) },
                new() { Activity = IndustryActivity.ResearchMaterialEfficiency, CostIndex = sci.TaxResearchME.GetValueOrDefault(0.14f) },
                new() { Activity = IndustryActivity.Copying, CostIndex = sci.TaxCopying.GetValueOrDefault(0.14f) },
                new() { Activity = IndustryActivity.Invention, CostIndex = sci.TaxInvention.GetValueOrDefault(0.14f) },
                new() { Activity = IndustryActivity.Reaction, CostIndex = sci.TaxReaction.GetValueOrDefault(0.14f) }
            }
        });
        
        // The list overload opens and closes its own connection, so the cost indices are already
        // written before the Systems update below begins.
        UpdateSystemCostIndex(sciList);
        
        // Update fw level
        using SqlCeConnection conn = new(_connectionString);

        try
        {
            conn.Open();
            
            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "Systems";
            cmd.IndexName = "PK_Systems";

            using SqlCeResultSet resultset = cmd.ExecuteResultSet(ResultSetOptions.Updatable);

            // When the Systems table has no row for this system, FwLevel is not stored, but the
            // cost indices written above remain.
            if(resultset.Seek(DbSeekOptions.FirstEqual, sci.SystemId))
            {
                resultset.Read();
                // Column 9 of Systems holds the FW level. SetValue takes the model's value as it
                // is, including null.
                resultset.SetValue(9, sci.FwLevel);
                resultset.Update();
            }
        }
        catch(Exception)
        {
            throw;
        }
        finally
        {
            conn.Close();
        }
    }
}
