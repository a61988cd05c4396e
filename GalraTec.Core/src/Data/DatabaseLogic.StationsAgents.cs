/*
 * Keeps station, station-service and agent reference data in a SQL Server Compact database, and
 * works out how much of each material the production ledger still needs. Every internal method
 * here opens its own connection from _connectionString and closes it in a finally block.
 * SetupAgentTables is the exception: it runs on a connection its caller has already opened, and it
 * only creates or adjusts the schema that the other methods read and write. The import and store
 * methods open TableDirect result sets on primary-key indexes. Each one seeks a row, updates it in
 * place when found and inserts it otherwise, then replaces that station's service rows. The column
 * ordinals passed to the Set and Get calls follow the column order of the CREATE TABLE statements,
 * so the two must change together.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

using EsiSharp;

using GalraTec.Core.Sde.YamlModels;

namespace GalraTec.Core.Data;

internal partial class DatabaseLogic
{
    /// <summary>
    /// For each material type id, returns the quantity reserved by ledger tasks that have not
    /// started, minus the output still due from tasks that have not completed. Entries that fall to
    /// zero or below are removed, so an empty dictionary means nothing is outstanding. Example:
    /// material 100 has 1,000 reserved across unstarted tasks and unfinished tasks will output 400
    /// of type 100, giving 600. An output of 1,200 would give -200 and the key would be dropped.
    /// </summary>
    internal Dictionary<int, long> GetLedgerReservedMaterials()
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            // Note: Typical optimization would be to indexes columns used in 'WHERE' and 'GROUP BY' clauses.
            // Unfortunately, SQL CE doesn't allow indexes on nvarchar(MAX) nor any out-of-page BLOB columns,
            // so we will have to do the calculations manually.

            var cmd = conn.CreateCommand();

            // Materials still in typical plans (ie: not yet started).
            // Quantity is always positive, so we use long to prevent overflow and breathing room.
            cmd.CommandText =
                "select LM.MaterialId, SUM(CAST(LM.Quantity AS BIGINT)) from ProdLedgerTaskMaterials LM " +
                "join ProdLedgerTasks LT on LT.TaskId = LM.TaskId and LT.ProjectId = LM.ProjectId " +
                "where LT.StatusId < @status " + // Less than Status.Started.
                "group by LM.MaterialId";

            // The enum is cast to byte so it compares with the TINYINT StatusId column. The filter
            // relies on every status before InProgress having a lower numeric value.
            cmd.Parameters.AddWithValue("@status", (byte)Models.ProductionItemStatus.InProgress);

            // GROUP BY MaterialId yields one row per material, so Add below never meets a
            // duplicate key.
            var result = new Dictionary<int, long>();
            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    var material = reader.GetInt32(0);
                    // SUM over values cast to BIGINT comes back as a 64-bit integer, which is why
                    // GetInt64 matches the column type.
                    var reserved = reader.GetInt64(1);
                    result.Add(material, reserved);
                }
            }

            // Clear params
            cmd.Parameters.Clear();

            // Deduct outputs of items that are already being manufactured from above.
            cmd.CommandText =
                "select LT.OutputTypeId, SUM(CAST(LT.OutputQuantity AS BIGINT)) from ProdLedgerTasks LT " +
                "where LT.StatusId < @status " + // Less than Status.Produced.
                "group by LT.OutputTypeId";

            // The same parameter name is bound again, this time with Completed as the upper bound.
            // Without the Clear above, the command would carry two @status parameters.
            cmd.Parameters.AddWithValue("@status", (byte)Models.ProductionItemStatus.Completed);

            using (var reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Output type ids are matched against the material ids already in the
                    // dictionary. The subtraction therefore applies only to types that the ledger
                    // both produces and consumes in unstarted tasks.
                    var outputType = reader.GetInt32(0);
                    var quantity = reader.GetInt64(1);

                    // If no extra materials are reserved, the item is not needed for further calculations.
                    if (result.ContainsKey(outputType))
                    {
                        result[outputType] -= quantity;

                        // If zero or negative (materials fully utilized or overflow), remove from result list.
                        if (result[outputType] <= 0)
                        {
                            result.Remove(outputType);
                        }
                    }
                }
            }
            return result;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Creates the Agents, Standings, AgentsResearch, CharacterResearch, Stations and
    /// StationServiceList tables when INFORMATION_SCHEMA shows they are missing. It uses a
    /// connection the caller has opened and leaves it open. Two existing tables are migrated in
    /// place: Agents gains a nullable Name column, and Stations is rebuilt when it lacks
    /// ConstellationId. On an up-to-date database only the count queries run.
    /// </summary>
    private void SetupAgentTables(SqlCeConnection conn)
    {
        var cmd = conn.CreateCommand();

        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Agents'";
        // A count of 1 means the table exists. One command object serves every check and create,
        // with only its CommandText swapped each time.
        var skillExists = (int)cmd.ExecuteScalar() == 1;
        if (!skillExists)
        {
            // This column order fixes the ordinals ImportAgents writes: 0 is AgentId and 6 is
            // LocationId, with Name at 7.
            cmd.CommandText = "CREATE TABLE Agents (" +
                              "AgentId INT NOT NULL," +
                              "AgentType TINYINT NOT NULL," +
                              "CorporationId INT NOT NULL," +
                              "DivisionId TINYINT NOT NULL," +
                              "IsLocator BIT NOT NULL," +
                              "Level TINYINT NOT NULL," +
                              "LocationId INT NOT NULL," +
                              "Name NVARCHAR(100)," +
                              "CONSTRAINT PK_Agents PRIMARY KEY (AgentId))";
            cmd.ExecuteNonQuery();
        }
        else
        {
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = 'Agents' and COLUMN_NAME = 'Name'";
            // An Agents table without Name gets it added as a nullable column, so rows already
            // stored stay valid without a value.
            if ((int)cmd.ExecuteScalar() == 0)
            {
                cmd.CommandText = "ALTER TABLE Agents ADD Name NVARCHAR(100)";
                cmd.ExecuteNonQuery();
            }
        }

        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Standings'";
        var updateDateExists = (int)cmd.ExecuteScalar() == 1;
        if (!updateDateExists)
        {
            // The key on (OwnerId, FromId) lets each owner hold at most one standing per FromId.
            cmd.CommandText = "CREATE TABLE Standings (" +
                              "OwnerId INT NOT NULL," +
                              "FromId INT NOT NULL," +
                              "FromType TINYINT NOT NULL," +
                              "Standing REAL NOT NULL," +
                              "CONSTRAINT PK_Standings PRIMARY KEY (OwnerId, FromId))";
            cmd.ExecuteNonQuery();
        }

        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'AgentsResearch'";
        var schedulesExists = (int)cmd.ExecuteScalar() == 1;
        if (!schedulesExists)
        {
            // The composite key allows one row per agent and skill pair.
            cmd.CommandText = "CREATE TABLE AgentsResearch (" +
                              "AgentId INT NOT NULL," +
                              "SkillId INT NOT NULL," +
                              "CONSTRAINT PK_AgentsResearch PRIMARY KEY (AgentId, SkillId))";
            cmd.ExecuteNonQuery();
        }

        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'CharacterResearch'";
        var liveJobsExists = (int)cmd.ExecuteScalar() == 1;
        if (!liveJobsExists)
        {
            // The composite key allows one row per character and agent pair.
            cmd.CommandText = "CREATE TABLE CharacterResearch (" +
                              "CharacterId INT NOT NULL," +
                              "AgentId INT NOT NULL," +
                              "PointsPerDay REAL NOT NULL," +
                              "RemainderPoints REAL NOT NULL," +
                              "SkillTypeId INT NOT NULL," +
                              "StartedAt DATETIME NOT NULL," +
                              "CONSTRAINT PK_CharacterResearch PRIMARY KEY (CharacterId, AgentId))";
            cmd.ExecuteNonQuery();
        }

        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Stations'";
        var researchPointsExists = (int)cmd.ExecuteScalar() == 1;
        if (!researchPointsExists)
        {
            // The ordinals 0 to 14 used by the import, store and read methods follow this column
            // order; for example, 3 is Owner, 12 is RaceId and 14 is OperationId. Reordering
            // columns here would shift every one of them.
            cmd.CommandText = "CREATE TABLE Stations (" +
                              "StationId INT NOT NULL," +
                              "Name NVARCHAR(100) NOT NULL," +
                              "TypeId INT NOT NULL," +
                              "Owner INT NOT NULL," +
                              "SystemId INT NOT NULL," +
                              "ConstellationId INT NOT NULL," +
                              "RegionId INT NOT NULL," +
                              "Security REAL NOT NULL," +
                              "OfficeRentalCost REAL NOT NULL," +
                              "ReprosessingEfficiency REAL NOT NULL," +
                              "ReprosessingStationsTake REAL NOT NULL," +
                              "MaxDockableShipVolume REAL NOT NULL," +
                              "RaceId INT," +
                              "DockingCostPerVolume REAL," +
                              "OperationId TINYINT," +
                              "CONSTRAINT PK_Stations PRIMARY KEY (StationId))";
            cmd.ExecuteNonQuery();
        }
        else
        {
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.Columns where TABLE_NAME = 'Stations' and COLUMN_NAME = 'ConstellationId'";
            if ((int)cmd.ExecuteScalar() == 0)
            {
                // A Stations table without ConstellationId is dropped rather than altered. All
                // stored station rows are lost and must be written again by an import or
                // StoreStation, while StationServiceList rows are left as they are.
                cmd.CommandText = "DROP TABLE Stations";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "CREATE TABLE Stations (" +
                                  "StationId INT NOT NULL," +
                                  "Name NVARCHAR(100) NOT NULL," +
                                  "TypeId INT NOT NULL," +
                                  "Owner INT NOT NULL," +
                                  "SystemId INT NOT NULL," +
                                  "ConstellationId INT NOT NULL," +
                                  "RegionId INT NOT NULL," +
                                  "Security REAL NOT NULL," +
                                  "OfficeRentalCost REAL NOT NULL," +
                                  "ReprosessingEfficiency REAL NOT NULL," +
                                  "ReprosessingStationsTake REAL NOT NULL," +
                                  "MaxDockableShipVolume REAL NOT NULL," +
                                  "RaceId INT," +
                                  "DockingCostPerVolume REAL," +
                                  "OperationId TINYINT," +
                                  "CONSTRAINT PK_Stations PRIMARY KEY (StationId))";
                cmd.ExecuteNonQuery();
            }
        }

        cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'StationServiceList'";
        var researchPageCountExists = (int)cmd.ExecuteScalar() == 1;
        if (!researchPageCountExists)
        {
            // The key on (StationId, ServiceId) lets a station list each service at most once, and
            // lets GetStationServices read one station's rows as a key range.
            cmd.CommandText = "CREATE TABLE StationServiceList (" +
                              "StationId INT NOT NULL," +
                              "ServiceId TINYINT NOT NULL," +
                              "CONSTRAINT PK_StationServiceList PRIMARY KEY (StationId,ServiceId))";
            cmd.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Upserts stations from the YAML model into Stations, matched by stationID through
    /// PK_Stations. For each station it then rebuilds the StationServiceList rows from the
    /// operation referenced by its operationID. Stations not in the list are left untouched.
    /// </summary>
    internal void ImportStations(List<StationYaml> stations, Dictionary<byte, StationOperationsYaml> stationOperations)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            // T-SQL DataType docs:
            // http://technet.microsoft.com/en-us/library/ff928109(v=SQL.103).aspx

            const DbSeekOptions seekOptions = DbSeekOptions.FirstEqual;
            var writeCmd = conn.CreateCommand();
            // TableDirect with IndexName opens the table through its primary-key index, which Seek
            // needs in order to position on a StationId.
            writeCmd.CommandType = CommandType.TableDirect;
            writeCmd.CommandText = "Stations";
            writeCmd.IndexName = "PK_Stations";

            var deleteServicesCmd = conn.CreateCommand();
            deleteServicesCmd.CommandText = "DELETE FROM StationServiceList WHERE StationId=@stationId";
            // The parameter is declared once and only its Value changes per station, so one delete
            // command is reused across the loop.
            deleteServicesCmd.Parameters.Add("stationId", SqlDbType.Int);

            var writeServicesCmd = conn.CreateCommand();
            writeServicesCmd.CommandType = CommandType.TableDirect;
            writeServicesCmd.CommandText = "StationServiceList";
            writeServicesCmd.IndexName = "PK_StationServiceList";

            // One updatable result set serves every station, with Seek moving it to the matching
            // row before each write.
            using var writeReader = writeCmd.ExecuteResultSet(ResultSetOptions.Updatable);

            foreach (var station in stations)
            {
                // Seek finds the key and Read makes that row current; only then do the Set calls
                // and Update apply to it. If the key is missing, a new record is built and
                // inserted instead.
                if (writeReader.Seek(seekOptions, station.stationID) && writeReader.Read())
                {
                    writeReader.SetString(1, station.stationName);
                    writeReader.SetInt32(2, station.stationTypeID);
                    writeReader.SetInt32(3, station.corporationID);
                    writeReader.SetInt32(4, station.solarSystemID);
                    writeReader.SetInt32(5, station.constellationID);
                    writeReader.SetInt32(6, station.regionID);
                    writeReader.SetFloat(7, station.security);
                    writeReader.SetFloat(8, station.officeRentalCost);
                    writeReader.SetFloat(9, station.reprocessingEfficiency);
                    writeReader.SetFloat(10, station.reprocessingStationsTake);
                    writeReader.SetFloat(11, station.maxShipVolumeDockable);
                    // Ordinal 12, RaceId, is not written on either path here.
                    writeReader.SetFloat(13, station.dockingCostPerVolume);
                    writeReader.SetByte(14, station.operationID);
                    writeReader.Update();
                }
                else
                {
                    var stationRecord = writeReader.CreateRecord();
                    stationRecord.SetInt32(0, station.stationID);
                    stationRecord.SetString(1, station.stationName);
                    stationRecord.SetInt32(2, station.stationTypeID);
                    stationRecord.SetInt32(3, station.corporationID);
                    stationRecord.SetInt32(4, station.solarSystemID);
                    stationRecord.SetInt32(5, station.constellationID);
                    stationRecord.SetInt32(6, station.regionID);
                    stationRecord.SetFloat(7, station.security);
                    stationRecord.SetFloat(8, station.officeRentalCost);
                    stationRecord.SetFloat(9, station.reprocessingEfficiency);
                    stationRecord.SetFloat(10, station.reprocessingStationsTake);
                    stationRecord.SetFloat(11, station.maxShipVolumeDockable);
                    stationRecord.SetFloat(13, station.dockingCostPerVolume);
                    stationRecord.SetByte(14, station.operationID);
                    writeReader.Insert(stationRecord);
                }

                // A station whose operationID is not in the dictionary keeps whatever service rows
                // it already had, because the delete below is skipped.
                if (!stationOperations.TryGetValue(station.operationID, out var operation))
                {
                    continue;
                }

                // Delete all services for station - before insertion
                deleteServicesCmd.Parameters["stationId"].Value = station.stationID;
                // Clearing first makes the inserts below a full replacement. Inserting over
                // existing rows would clash with the (StationId, ServiceId) key.
                deleteServicesCmd.ExecuteNonQuery();

                // A fresh result set is opened for each station, and the using declaration
                // disposes it at the end of that loop iteration.
                using var servicesReader = writeServicesCmd.ExecuteResultSet(ResultSetOptions.Updatable);
                foreach (var service in operation.services)
                {
                    var serviceRecord = servicesReader.CreateRecord();
                    serviceRecord.SetInt32(0, station.stationID);
                    serviceRecord.SetByte(1, service);
                    servicesReader.Insert(serviceRecord);
                }
            }
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Imports stations from the newer YAML layout, keyed by station id. Here the name,
    /// constellation, region and security are not given directly; they are looked up in the
    /// Celestials, Corporations, Systems and Constellations tables already in the database. Those
    /// tables must hold rows for every orbitID, ownerID and solarSystemID referenced, since each
    /// Seek is followed by a Read and a Get on the current row.
    /// </summary>
    internal void ImportStations_New(Dictionary<int, StationYaml_New> stations, Dictionary<byte, StationOperationsYaml_New> stationOperations)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            // T-SQL DataType docs:
            // http://technet.microsoft.com/en-us/library/ff928109(v=SQL.103).aspx

            const DbSeekOptions seekOptions = DbSeekOptions.FirstEqual;
            var writeCmd = conn.CreateCommand();
            writeCmd.CommandType = CommandType.TableDirect;
            writeCmd.CommandText = "Stations";
            writeCmd.IndexName = "PK_Stations";

            var deleteServicesCmd = conn.CreateCommand();
            deleteServicesCmd.CommandText = "DELETE FROM StationServiceList WHERE StationId=@stationId";
            deleteServicesCmd.Parameters.Add("stationId", SqlDbType.Int);

            var writeServicesCmd = conn.CreateCommand();
            writeServicesCmd.CommandType = CommandType.TableDirect;
            writeServicesCmd.CommandText = "StationServiceList";
            writeServicesCmd.IndexName = "PK_StationServiceList";

            var celestialsCmd = conn.CreateCommand();
            celestialsCmd.CommandType = CommandType.TableDirect;
            celestialsCmd.CommandText = "Celestials";
            celestialsCmd.IndexName = "PK_Celestials";

            // Each lookup table is opened once as a TableDirect reader on its primary key and
            // reused for every station by seeking.
            using var celestialsReader = celestialsCmd.ExecuteReader();
            var corporationsCmd = conn.CreateCommand();
            corporationsCmd.CommandType = CommandType.TableDirect;
            corporationsCmd.CommandText = "Corporations";
            corporationsCmd.IndexName = "PK_CorporationId";

            using var corporationsReader = corporationsCmd.ExecuteReader();
            var systemsCmd = conn.CreateCommand();
            systemsCmd.CommandType = CommandType.TableDirect;
            systemsCmd.CommandText = "Systems";
            systemsCmd.IndexName = "PK_Systems";

            using var systemsReader = systemsCmd.ExecuteReader();
            var constellationsCmd = conn.CreateCommand();
            constellationsCmd.CommandType = CommandType.TableDirect;
            constellationsCmd.CommandText = "Constellations";
            constellationsCmd.IndexName = "PK_Constellations";

            using var constellationsReader = constellationsCmd.ExecuteReader();
            using var writeReader = writeCmd.ExecuteResultSet(ResultSetOptions.Updatable);

            foreach (var stationNode in stations)
            {
                var stationId = stationNode.Key;
                var station = stationNode.Value;

                // Build the full station name from orbit, owner and operation.
                string ownerName = null;
                // The name has the form "<celestial name> - <corporation name>", with " <operation
                // name>" appended when useOperationName is set. For example, orbit "A", owner "B"
                // and operation "C" give "A - B C".
                if (ownerName == null)
                {
                    var sb = new System.Text.StringBuilder();
                    celestialsReader.Seek(seekOptions, station.orbitID);
                    celestialsReader.Read();
                    sb.Append(celestialsReader.GetString(2));
                    sb.Append(" - ");

                    corporationsReader.Seek(seekOptions, station.ownerID);
                    corporationsReader.Read();
                    sb.Append(corporationsReader.GetString(1));

                    if (station.useOperationName)
                    {
                        sb.Append(' ');
                        // The direct dictionary index throws KeyNotFoundException when the
                        // operation id is missing, unlike the TryGetValue check further down.
                        sb.Append(stationOperations[station.operationID].operationName.en); // Not localized.
                    }
                    ownerName = sb.ToString();
                }

                systemsReader.Seek(seekOptions, station.solarSystemID);
                systemsReader.Read();
                // Constellation and security come from the station's solar system row, and region
                // from that constellation's row, so each station takes its system's security
                // value.
                var constellationId = systemsReader.GetInt32(2); // constellationID
                var security = systemsReader.GetFloat(6); // security

                constellationsReader.Seek(seekOptions, constellationId);
                constellationsReader.Read();
                var regionId = constellationsReader.GetInt32(2); // regionID

                // The same seek-then-read upsert as in ImportStations. Ordinals 12 and 13 are not
                // written on either path.
                if (writeReader.Seek(seekOptions, stationId) && writeReader.Read())
                {
                    writeReader.SetString(1, ownerName);
                    writeReader.SetInt32(2, station.typeID);
                    writeReader.SetInt32(3, station.ownerID);
                    writeReader.SetInt32(4, station.solarSystemID);
                    writeReader.SetInt32(5, constellationId);
                    writeReader.SetInt32(6, regionId);
                    writeReader.SetFloat(7, security);
                    writeReader.SetFloat(8, 0); // officeRentalCost. Not available in SDE.
                    writeReader.SetFloat(9, station.reprocessingEfficiency);
                    writeReader.SetFloat(10, station.reprocessingStationsTake);
                    writeReader.SetFloat(11, 0); // maxShipVolumeDockable. Not available in SDE. Retained for old compat.
                    writeReader.SetByte(14, station.operationID);
                    writeReader.Update();
                }
                else
                {
                    var stationRecord = writeReader.CreateRecord();
                    stationRecord.SetInt32(0, stationId);
                    stationRecord.SetString(1, ownerName);
                    stationRecord.SetInt32(2, station.typeID);
                    stationRecord.SetInt32(3, station.ownerID);
                    stationRecord.SetInt32(4, station.solarSystemID);
                    stationRecord.SetInt32(5, constellationId);
                    stationRecord.SetInt32(6, regionId);
                    stationRecord.SetFloat(7, security);
                    stationRecord.SetFloat(8, 0); // officeRentalCost. Not available in SDE.
                    stationRecord.SetFloat(9, station.reprocessingEfficiency);
                    stationRecord.SetFloat(10, station.reprocessingStationsTake);
                    stationRecord.SetFloat(11, 0); // maxShipVolumeDockable. Not available in SDE. Retained for old compat.
                    stationRecord.SetByte(14, station.operationID);
                    writeReader.Insert(stationRecord);
                }

                // As in ImportStations, a missing operation leaves the station's existing service
                // rows in place.
                if (!stationOperations.TryGetValue(station.operationID, out var operation))
                {
                    continue;
                }

                // Delete all services for station - before insertion
                deleteServicesCmd.Parameters["stationId"].Value = stationId;
                deleteServicesCmd.ExecuteNonQuery();

                using var servicesReader = writeServicesCmd.ExecuteResultSet(ResultSetOptions.Updatable);
                foreach (var service in operation.services)
                {
                    var serviceRecord = servicesReader.CreateRecord();
                    serviceRecord.SetInt32(0, stationId);
                    serviceRecord.SetByte(1, service);
                    servicesReader.Insert(serviceRecord);
                }
            }
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Reads one station by primary key and returns null when no row matches. ConstellationId,
    /// RegionId, Security, MaxDockableShipVolume, DockingCostPerVolume and OperationId are not read
    /// into the returned Station.
    /// </summary>
    internal Station GetStation(int stationId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            var cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "Stations";
            cmd.IndexName = "PK_Stations";
            Station result = null;
            using var csReader = cmd.ExecuteReader();
            // Both the Seek and the Read must succeed before the Get calls can read the current
            // row.
            if (csReader.Seek(DbSeekOptions.FirstEqual, stationId) && csReader.Read())
            {
                result = new Station
                {
                    StationId = csReader.GetInt32(0),
                    Name = csReader.GetString(1),
                    TypeId = csReader.GetInt32(2),
                    SystemId = csReader.GetInt32(4),
                    OfficeRentalCost = csReader.GetFloat(8),
                    ReprosessingEfficiency = csReader.GetFloat(9),
                    ReprosessingStationsTake = csReader.GetFloat(10),
                    Owner = csReader.GetNullableInt(3),
                    RaceId = csReader.GetNullableInt(12)
                };
            }
            return result;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Returns the service ids stored for one station, each cast to the StationServices enum. A
    /// station with no rows yields an empty list.
    /// </summary>
    internal List<StationServices> GetStationServices(int stationId)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            var cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.TableDirect;
            cmd.CommandText = "StationServiceList";
            cmd.IndexName = "PK_StationServiceList";
            // The range runs from (stationId, 0) to (stationId, 255) on the composite key, which
            // covers every TINYINT ServiceId. The reader therefore sees exactly that station's
            // rows.
            cmd.SetRange(DbRangeOptions.Default, new object[] { stationId, 0 }, new object[] { stationId, 255 });
            var result = new List<StationServices>();
            using var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                var r = (StationServices)reader.GetByte(1);
                result.Add(r);
            }
            return result;
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Writes a Station and its services: it inserts or updates the Stations row by StationId, then
    /// replaces all of that station's StationServiceList rows with data.Servcies. The two writes
    /// are separate steps with no transaction here, so the station row is already stored if a
    /// service insert fails.
    /// </summary>
    internal void StoreStation(Station data)
    {
        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            var insertCmd = conn.CreateCommand();
            insertCmd.CommandType = CommandType.TableDirect;
            insertCmd.CommandText = "Stations";
            insertCmd.IndexName = "PK_Stations";

            var deleteServicesCmd = conn.CreateCommand();
            deleteServicesCmd.CommandText = "DELETE FROM StationServiceList WHERE StationId=@stationId";
            // The id is bound now, but the delete runs only after the station row has been written
            // and its result set closed.
            deleteServicesCmd.Parameters.AddWithValue("@stationId", data.StationId);

            var insertServicesCmd = conn.CreateCommand();
            insertServicesCmd.CommandType = CommandType.TableDirect;
            insertServicesCmd.CommandText = "StationServiceList";

            using (var reader = insertCmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // Unlike the import methods, a failed Seek by itself chooses the insert path.
                if (!reader.Seek(DbSeekOptions.FirstEqual, data.StationId))
                {

                    // Ensure items is in the Systems table as well.
                    GetSystem(data.SystemId);

                    var record = reader.CreateRecord();
                    record.SetInt32(0, data.StationId);
                    record.SetString(1, data.Name);
                    record.SetInt32(2, data.TypeId);
                    // A null Owner is stored as 0, because the Owner column is NOT NULL.
                    record.SetValue(3, data.Owner.GetValueOrDefault());
                    record.SetInt32(4, data.SystemId);
                    record.SetInt32(5, data.ConstellationId);
                    record.SetInt32(6, data.RegionId);
                    record.SetFloat(7, data.Security);
                    record.SetFloat(8, data.OfficeRentalCost);
                    record.SetFloat(9, data.ReprosessingEfficiency);
                    record.SetFloat(10, data.ReprosessingStationsTake);
                    record.SetFloat(11, data.ReprosessingStationsTake);
                    record.SetValue(12, data.RaceId.OrDbNull());
                    reader.Insert(record);
                }
                else
                {
                    // Seek and read are required for single row update to work.
                    reader.Read();
                    reader.SetString(1, data.Name);
                    reader.SetInt32(2, data.TypeId);
                    reader.SetValue(3, data.Owner.GetValueOrDefault());
                    reader.SetInt32(4, data.SystemId);
                    reader.SetInt32(5, data.ConstellationId);
                    reader.SetInt32(6, data.RegionId);
                    reader.SetFloat(7, data.Security);
                    reader.SetFloat(8, data.OfficeRentalCost);
                    reader.SetFloat(9, data.ReprosessingEfficiency);
                    reader.SetFloat(10, data.ReprosessingStationsTake);
                    reader.SetFloat(11, data.ReprosessingStationsTake);
                    reader.SetValue(12, data.RaceId.OrDbNull());
                    reader.Update();
                }
            }

            // Removes every previous service row for this station before the new list is inserted.
            deleteServicesCmd.ExecuteNonQuery();

            using (var reader = insertServicesCmd.ExecuteResultSet(ResultSetOptions.Updatable))
            {
                // A service repeated in the list would violate the (StationId, ServiceId) key and
                // make Insert throw. An empty list leaves the station with no service rows.
                foreach (var item in data.Servcies)
                {
                    var rec = reader.CreateRecord();
                    rec.SetInt32(0, data.StationId);
                    rec.SetByte(1, (byte)item);
                    reader.Insert(rec);
                }
            }
        }
        finally
        {
            conn.Close();
        }
    }

    /// <summary>
    /// Upserts agents into the Agents table, keyed by the dictionary key through PK_Agents, and
    /// writes ordinals 0 to 6. The Name column at ordinal 7 is never written here, so names already
    /// stored on updated rows stay as they were.
    /// </summary>
    internal void ImportAgents(Dictionary<int, AgentYaml> agents)
    {
        // T-SQL DataType docs:
        // http://technet.microsoft.com/en-us/library/ff928109(v=SQL.103).aspx

        using var conn = new SqlCeConnection(_connectionString);
        try
        {
            conn.Open();

            const DbSeekOptions seekOptions = DbSeekOptions.FirstEqual;
            var writeCmd = conn.CreateCommand();
            writeCmd.CommandType = CommandType.TableDirect;
            writeCmd.CommandText = "Agents";
            writeCmd.IndexName = "PK_Agents";
            using var writeReader = writeCmd.ExecuteResultSet(ResultSetOptions.Updatable);

            foreach (var agent in agents)
            {
                var row = agent.Value;

                // On a match the row is updated, and continue skips the insert path below.
                if (writeReader.Seek(seekOptions, agent.Key) && writeReader.Read())
                {
                    writeReader.SetByte(1, row.agentTypeID);
                    writeReader.SetInt32(2, row.corporationID);
                    writeReader.SetByte(3, row.divisionID);
                    writeReader.SetBoolean(4, row.isLocator);
                    writeReader.SetByte(5, row.level);
                    writeReader.SetInt32(6, row.locationID);
                    writeReader.Update();
                    continue;
                }

                var orderRecord = writeReader.CreateRecord();

                orderRecord.SetInt32(0, agent.Key);
                orderRecord.SetByte(1, row.agentTypeID);
                orderRecord.SetInt32(2, row.corporationID);
                orderRecord.SetByte(3, row.divisionID);
                orderRecord.SetBoolean(4, row.isLocator);
                orderRecord.SetByte(5, row.level);
                orderRecord.SetInt32(6, row.locationID);
                writeReader.Insert(orderRecord);
            }
        }
        finally
        {
            conn.Close();
        }
    }
}
