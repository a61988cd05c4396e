/*
 * Imports static game data from YAML files into a local SQL Server Compact database. Each Load
 * method reads one YAML file with YamlDotNet into a dictionary or list keyed by id. It then stores
 * the result in one of two ways: it writes the rows itself, through an updatable table-direct
 * result set or through parameterized INSERT/UPDATE commands, or it hands the whole collection to
 * the matching import method on CoreState.Get.DB. Methods that write directly open and close their
 * own connection from the shared static connection string. InitRegions instead pulls region ids
 * and details through EveSsoOld and inserts only the regions not yet stored.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Threading.Tasks;
using YamlDotNet.Serialization;
using YamlDotNet.Serialization.NamingConventions;
using GalraTec.Core.Sde.YamlModels;
using System.Data;
using System.Text.Json.Serialization;
using GalraTec.Core.Models;
using GalraTec.Core.Data;
using EsiSharp;

namespace GalraTec.Core.Sde
{
    /// <summary>
    /// Holds no state apart from the two static strings below. Every method is static and is
    /// awaited on its own.
    /// </summary>
    internal class SdeLoader
    {
        /// <summary>
        /// Computed once, when the class is first used, from CoreState.Get. DataFolder and DbFile
        /// must therefore be set before then, and later changes to them are not seen. This is plain
        /// concatenation with no separator added: DataFolder "C:\Data\" with DbFile "sde.sdf" gives
        /// "C:\Data\sde.sdf", so DataFolder needs its trailing separator.
        /// </summary>
        static string dbFile = CoreState.Get.DataFolder + CoreState.Get.DbFile;
        /// <summary>
        /// Shared by every method here that opens its own SqlCeConnection. Max Database Size is a
        /// SQL Server Compact connection option, passed through exactly as written.
        /// </summary>
        static string connectionString = "Data Source=" + dbFile + "; Max Database Size = 4091";

        /// <summary>
        /// Imports packaged volumes only when the stored entity version is absent, unparsable or
        /// older than the minimum. It then stamps a newer version so the next call skips the work.
        /// </summary>
        internal static async Task CheckPackagedVolumeImportStatus(string yamlFile)
        {
            // This is due to needing to app the values for the "PackagedVolume" entity :(
            await Task.Delay(1).ConfigureAwait(false);
            // An absent YAML file is not an error. The method returns, the stored version stays as
            // it was, and the import is tried again on a later call.
            if (!File.Exists(yamlFile))
                return;

            var dbLogic = CoreState.Get.DB;
            var ver = dbLogic.GetEntityVersion(GuruVersionType.PackagedVolumes);
            // The minimum accepted version. TryParse on this literal succeeds, so minVer holds a
            // value when it is compared below.
            Version.TryParse("2.1.246", out Version? minVer);

            // Worked cases: a stored "2.1.250" parses and is not below 2.1.246, so nothing
            // happens. A stored "2.1.100", or a value that fails to parse, takes the import
            // branch. Version compares major, minor and build in turn.
            if (!Version.TryParse(ver, out Version? curVer) || curVer < minVer)
            {
                using(StreamReader file = System.IO.File.OpenText(yamlFile))
                {
                    // A default deserializer with no naming convention, so YAML keys map to
                    // members by their exact names. Every loader below builds the same one.
                    var deserializer = new DeserializerBuilder()
                        .Build();

                    // The file is a flat map of type id to volume, read as int to float.
                    var pacVols = deserializer.Deserialize<Dictionary<int,float>>(file);
                    file.Close();

                    // The version is written only after the volumes are stored. If
                    // SetPackagedVolumes throws, the old version remains and the import runs again
                    // on the next call.
                    dbLogic.SetPackagedVolumes(pacVols);
                    // The stamp 2.1.253 is above the 2.1.246 minimum, so later calls skip the
                    // import.
                    dbLogic.SetEntityVersion(GuruVersionType.PackagedVolumes, "2.1.253");
                }
            }
        }

        /// <summary>
        /// Adds names from a YAML list into UniqueNames, keyed by itemID. Ids already in the table
        /// are left untouched, so a rerun only adds new names and never changes existing ones.
        /// </summary>
        internal static async Task LoadNames(string yamlFile)
        {
            // Awaiting a one-millisecond delay with ConfigureAwait(false) makes the method yield
            // at once. The blocking file and database work below then runs on a thread-pool thread
            // rather than synchronously on the caller's thread. Every loader that starts with this
            // line behaves the same way.
            await Task.Delay(1).ConfigureAwait(false);
            using StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                // This file is a YAML sequence, so it is read as a list of NamesYaml entries, not
                // as a dictionary like the other files.
                var jNames = deserializer.Deserialize<List<NamesYaml>>(file);

                using SqlCeConnection conn = new(connectionString);
                conn.Open();

                SqlCeCommand cmd = conn.CreateCommand();
                // TableDirect with an IndexName opens the table itself through that index. This is
                // what lets Seek look rows up by key below.
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "UniqueNames";
                cmd.IndexName = "PK_UniqueNames";

                using SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                {
                    // If an itemID appears twice in the list, the first entry is inserted, and
                    // later ones find that row by Seek and are skipped.
                    foreach (var n in jNames)
                    {
                        // Seek positions on the first row whose indexed key equals itemID, and
                        // returns false when there is none.
                        if (!resultSet.Seek(DbSeekOptions.FirstEqual, n.itemID))
                        {
                            var record = resultSet.CreateRecord();
                            // Ordinals follow the table's column order, so they must match the
                            // UniqueNames schema: 0 is the id, 1 a constant 0, and 2 the name.
                            record.SetInt32(0, n.itemID);
                            record.SetInt32(1, 0);
                            record.SetString(2, n.itemName);
                            resultSet.Insert(record);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Upserts market groups by id. New ids are inserted; for existing ids every non-key column
        /// is overwritten from the YAML.
        /// </summary>
        internal static async Task LoadMarketGroups_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            using SqlCeConnection conn = new(connectionString);
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                // Keys are market group ids. The values carry localized name and description
                // blocks, of which only the English text is stored.
                var jMarketGroups = deserializer.Deserialize<Dictionary<int, MarketGroupYaml_New>>(file);
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "MarketGroups";
                cmd.IndexName = "PK_MarketGroupId";

                using SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                {
                    // Each row is found by its own id, so the order in which the keys are visited
                    // does not affect the result.
                    foreach (var mgid in jMarketGroups.Keys)
                    {
                        var mg = jMarketGroups[mgid];
                        if (!resultSet.Seek(DbSeekOptions.FirstEqual, mgid))
                        {
                            var record = resultSet.CreateRecord();
                            record.SetInt32(0, mgid);
                            // name.en is written directly, so each group needs a name block. The
                            // description goes through ?. so a group without one still loads.
                            // Optional values pass through OrDbNull.
                            record.SetString(1, mg.name.en);
                            record.SetValue(2, (mg.description?.en).OrDbNull());
                            record.SetValue(3, mg.parentGroupID.OrDbNull());
                            record.SetBoolean(4, mg.hasTypes);
                            record.SetInt32(5, mg.iconID);
                            resultSet.Insert(record);
                        }
                        else
                        {
                            // After a successful Seek, Read must load the row before the Set calls
                            // and Update can change it. Key column 0 is not touched on update.
                            resultSet.Read();
                            resultSet.SetString(1, mg.name.en);
                            resultSet.SetValue(2, (mg.description?.en).OrDbNull());
                            resultSet.SetValue(3, mg.parentGroupID.OrDbNull());
                            resultSet.SetBoolean(4, mg.hasTypes);
                            resultSet.SetInt32(5, mg.iconID);
                            resultSet.Update();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Upserts factions by id. On insert, columns 5 and 6 are written as 0. On update they keep
        /// their stored values, and only the YAML-derived columns change.
        /// </summary>
        internal static async Task LoadFactions_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            using SqlCeConnection conn = new(connectionString);
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                // Keyed by faction id. The corporation, solar system and militia corporation ids
                // are stored as plain ints, with no null handling.
                var jFactions = deserializer.Deserialize<Dictionary<int, FactionYaml_New>>(file);
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "Factions";
                cmd.IndexName = "PK_Factions";

                using SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                {
                    foreach (var fid in jFactions.Keys)
                    {
                        var f = jFactions[fid];
                        if (!resultSet.Seek(DbSeekOptions.FirstEqual, fid))
                        {
                            var record = resultSet.CreateRecord();
                            record.SetInt32(0, fid);
                            record.SetString(1, f.name.en);
                            record.SetValue(2, (f.description?.en).OrDbNull());
                            record.SetBoolean(3, f.uniqueName);
                            record.SetFloat(4, f.sizeFactor);
                            record.SetInt32(5, 0); // Obsolete station count
                            record.SetInt32(6, 0); // Obsolete system count
                            record.SetInt32(7, f.corporationID);
                            record.SetInt32(8, f.solarSystemID);
                            record.SetInt32(9, f.militiaCorporationID);
                            resultSet.Insert(record);
                        }
                        else
                        {
                            // The update writes columns 1–4 and 7–9 only; columns 5 and 6 keep
                            // whatever value the row already had.
                            resultSet.Read();
                            resultSet.SetString(1, f.name.en);
                            resultSet.SetValue(2, (f.description?.en).OrDbNull());
                            resultSet.SetBoolean(3, f.uniqueName);
                            resultSet.SetFloat(4, f.sizeFactor);
                            resultSet.SetInt32(7, f.corporationID);
                            resultSet.SetInt32(8, f.solarSystemID);
                            resultSet.SetInt32(9, f.militiaCorporationID);
                            resultSet.Update();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Parses the type-materials file, keyed by type id, and leaves all storage to
        /// UpdateTypeMaterials on the shared DB object. Nothing is written to the database from
        /// this method directly.
        /// </summary>
        internal static async Task LoadTypeMaterials(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var jTypeMats = deserializer.Deserialize<Dictionary<int, TypeMaterialsYaml>>(file);
                CoreState.Get.DB.UpdateTypeMaterials(jTypeMats);
            }
        }
        /// <summary>
        /// Blueprints keyed by blueprint type id are parsed in full and handed to
        /// ImportIndustryBlueprints in a single call.
        /// </summary>
        internal static async Task LoadIndustryBlueprints(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var jBlueprints = deserializer.Deserialize<Dictionary<int, BlueprintYaml>>(file);
                CoreState.Get.DB.ImportIndustryBlueprints(jBlueprints);
            }

        }

        /// <summary>
        /// Dogma attribute ids are read as short keys. Any key outside -32768..32767 fails
        /// deserialization before anything is imported.
        /// </summary>
        internal static async Task LoadDogmaAttributes_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var dogmaAttrs = deserializer.Deserialize<Dictionary<short,DogmaAttributeYaml_New>>(file);
                CoreState.Get.DB.ImportDogmaAttributes_New(dogmaAttrs);
            }
        }
        /// <summary>
        /// Effect ids are also read as short keys. The whole map goes to ImportDogmaEffects_New in
        /// one call.
        /// </summary>
        internal static async Task LoadDogmaEffects_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var dogmaEffs = deserializer.Deserialize<Dictionary<short,DogmaEffectYaml_New>>(file);
                CoreState.Get.DB.ImportDogmaEffects_New(dogmaEffs);
            }
        }
        /// <summary>
        /// Per-type dogma data is keyed by int type id and passed whole to ImportTypeDogmas_New.
        /// </summary>
        internal static async Task LoadTypeDogma_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var typeDogma = deserializer.Deserialize<Dictionary<int,TypeDogmaYaml_New>>(file);
                CoreState.Get.DB.ImportTypeDogmas_New(typeDogma);
            }
        }
        /// <summary>
        /// Meta group ids are read as byte keys, so only 0..255 fit. A larger or negative id makes
        /// the deserialize call fail.
        /// </summary>
        internal static async Task LoadMetaGroups_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var megroups = deserializer.Deserialize<Dictionary<byte, MetaGroupsYaml_New>>(file);
                CoreState.Get.DB.ImportMetaGroups_New(megroups);
            }
        }

        /// <summary>
        /// Certificates are keyed by short id and passed whole to ImportCertificates_New.
        /// </summary>
        internal static async Task LoadCertificates_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var certs = deserializer.Deserialize<Dictionary<short, CertificateYaml_New>>(file);
                CoreState.Get.DB.ImportCertificates_New(certs);
            }
        }

        /// <summary>
        /// NPC characters are keyed by int id and passed whole to ImportNpcCharacters_New.
        /// </summary>
        internal static async Task LoadNpcCharacters_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var chars = deserializer.Deserialize<Dictionary<int, NpcCharactersYaml_New>>(file);
                CoreState.Get.DB.ImportNpcCharacters_New(chars);
            }
        }

        /// <summary>
        /// Research agents are keyed by int id and passed whole to ImportResearchAgents.
        /// </summary>
        internal static async Task LoadResearchAgents(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var agents = deserializer.Deserialize<Dictionary<int, ResearchAgentYaml>>(file);
                CoreState.Get.DB.ImportResearchAgents(agents);
            }
        }

        /// <summary>
        /// Needs both files. Stations keyed by int and station operations keyed by byte are parsed
        /// with one deserializer and passed together to ImportStations_New in a single call. Both
        /// readers are using declarations, so they stay open until the method returns.
        /// </summary>
        internal static async Task LoadStations_New(string stationYamlFile, string operationsYamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            using StreamReader stationFile = System.IO.File.OpenText(stationYamlFile);
            var deserializer = new DeserializerBuilder()
                .Build();

            var stations = deserializer.Deserialize<Dictionary<int, StationYaml_New>>(stationFile);
            using StreamReader operationFile = System.IO.File.OpenText(operationsYamlFile);
            var operations = deserializer.Deserialize<Dictionary<byte, StationOperationsYaml_New>>(operationFile);

            CoreState.Get.DB.ImportStations_New(stations, operations);
        }

        /// <summary>
        /// Upserts NPC corporations by id into Corporations. Columns 4 and 7 are never written
        /// here, and column 3 is always set to 1. The member count in column 9 is set to 0 only on
        /// insert, so an update keeps the stored count.
        /// </summary>
        internal static async Task LoadNpcCorps_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            using SqlCeConnection conn = new(connectionString);
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                // Keyed by corporation id. Name and description are localized blocks, of which
                // only the English text is stored.
                var jCorps = deserializer.Deserialize<Dictionary<int, NpcCorporationYaml_New>>(file);
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "Corporations";
                cmd.IndexName = "PK_CorporationId";
                using SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                {
                    foreach (var cid in jCorps.Keys)
                    {
                        var corp = jCorps[cid];
                        if (!resultSet.Seek(DbSeekOptions.FirstEqual, cid))
                        {
                            var record = resultSet.CreateRecord();
                            record.SetInt32(0, cid);
                            record.SetString(1, corp.name.en);
                            record.SetInt32(2, corp.ceoID);
                            record.SetInt32(3, 1);
                            // Description and faction are optional, so they go through ?. and
                            // OrDbNull. ceoID, stationID, shares, taxRate and tickerName are
                            // written as given.
                            record.SetValue(5, (corp.description?.en).OrDbNull());
                            record.SetValue(6, corp.factionID.OrDbNull());
                            record.SetInt32(8, corp.stationID);
                            record.SetInt32(9, 0); // Member count
                            // shares is written with SetInt64, so that column must be a 64-bit
                            // integer.
                            record.SetInt64(10, corp.shares);
                            record.SetFloat(11, corp.taxRate);
                            record.SetString(12, corp.tickerName);
                            resultSet.Insert(record);
                        }
                        else
                        {
                            // Read loads the row found by Seek so the Set calls below modify it;
                            // key column 0 stays as it is.
                            resultSet.Read();
                            resultSet.SetString(1, corp.name.en);
                            resultSet.SetInt32(2, corp.ceoID);
                            resultSet.SetInt32(3, 1);
                            resultSet.SetValue(5, (corp.description?.en).OrDbNull());
                            resultSet.SetValue(6, corp.factionID.OrDbNull());
                            resultSet.SetInt32(8, corp.stationID);
                            resultSet.SetInt64(10, corp.shares);
                            resultSet.SetFloat(11, corp.taxRate);
                            resultSet.SetString(12, corp.tickerName);
                            resultSet.Update();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Regions keyed by int id are handed to ImportRegions_New, which does all the storing.
        /// </summary>
        internal static async Task LoadRegions_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var jRegions = deserializer.Deserialize<Dictionary<int,RegionYaml_New>>(file);
                CoreState.Get.DB.ImportRegions_New(jRegions);
            }
        }
        /// <summary>
        /// Constellations keyed by int id are handed to ImportConstellations_New.
        /// </summary>
        internal static async Task LoadConstellations_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var constellations = deserializer.Deserialize<Dictionary<int, ConstellationYaml_New>>(file);
                CoreState.Get.DB.ImportConstellations_New(constellations);
            }
        }

        /// <summary>
        /// Solar systems keyed by int id are handed to ImportSolarSystems_New.
        /// </summary>
        internal static async Task LoadSystems_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var systems = deserializer.Deserialize<Dictionary<int, SolarSystemYaml_New>>(file);
                CoreState.Get.DB.ImportSolarSystems_New(systems);
            }
        }
        /// <summary>
        /// Stars keyed by int id are handed to ImportStars_New.
        /// </summary>
        internal static async Task LoadStars_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var stars = deserializer.Deserialize<Dictionary<int, StarYaml_New>>(file);
                CoreState.Get.DB.ImportStars_New(stars);
            }
        }

        /// <summary>
        /// Planets keyed by int id are handed to ImportPlanets_New.
        /// </summary>
        internal static async Task LoadPlanets_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var planets = deserializer.Deserialize<Dictionary<int, PlanetYaml_New>>(file);
                CoreState.Get.DB.ImportPlanets_New(planets);
            }
        }
        /// <summary>
        /// Moons keyed by int id are handed to ImportMoons_New.
        /// </summary>
        internal static async Task LoadMoons_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var moons = deserializer.Deserialize<Dictionary<int, MoonYaml_New>>(file);
                CoreState.Get.DB.ImportMoons_New(moons);
            }
        }
        /// <summary>
        /// Asteroid belts keyed by int id are handed to ImportBelts_New.
        /// </summary>
        internal static async Task LoadBelts_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var belts = deserializer.Deserialize<Dictionary<int, AsteroidBeltYaml_New>>(file);
                CoreState.Get.DB.ImportBelts_New(belts);
            }
        }
        /// <summary>
        /// Creates the Groups table if it does not exist, then upserts each group. A count query
        /// per id chooses between an INSERT and an UPDATE command, each prepared once with typed
        /// parameters whose values are refilled for every row.
        /// </summary>
        internal static async Task LoadGroups(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            using SqlCeConnection conn = new(connectionString);
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            // INFORMATION_SCHEMA.TABLES is searched for the table name. Any count other than 1
            // leads to creating the table with the schema below. The count comes back from
            // ExecuteScalar as an int, hence the cast.
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Groups'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                cmd.CommandText = "CREATE TABLE Groups " +
                                "(GroupId INT NOT NULL," +
                                "CategoryId INT NOT NULL," +
                                "GroupName NVARCHAR(500) NOT NULL," +
                                "Published BIT NOT NULL," +
                                "Anchorable BIT," +
                                "Anchored BIT," +
                                "FittableNonSingleton BIT," +
                                "UseBasePrice BIT," +
                                "IconID INT," +
                                "CONSTRAINT PK_GroupId PRIMARY KEY (GroupId))";
                cmd.ExecuteNonQuery();
            }

            // The schema-check command is reused as the existence check. Its single parameter is
            // added once, and only its Value changes inside the loop.
            cmd.CommandText = "SELECT Count(CategoryId) FROM Groups WHERE GroupId = @id";
            var param = cmd.Parameters.Add("@id", SqlDbType.Int);

            // The insert and update commands each own their parameter objects. They are built once
            // here, so each row only assigns values.
            SqlCeCommand insertCmd = conn.CreateCommand();
            insertCmd.CommandText = "INSERT INTO Groups (GroupId, CategoryId, GroupName, Published, " +
                "Anchorable, Anchored, FittableNonSingleton, UseBasePrice, IconID) VALUES (@id, @catId, @name, @pub, @anchable, @anched, @fit, @useBase, @icon)";
            var insertId = insertCmd.Parameters.Add("@id", SqlDbType.Int);
            var insertCategoryId = insertCmd.Parameters.Add("@catId", SqlDbType.Int);
            // The size 500 matches the NVARCHAR(500) declared for GroupName.
            var insertName = insertCmd.Parameters.Add("@name", SqlDbType.NVarChar, 500);
            var insertPublished = insertCmd.Parameters.Add("@pub", SqlDbType.Bit);
            var insertAnchorable = insertCmd.Parameters.Add("@anchable", SqlDbType.Bit);
            var insertAnchored = insertCmd.Parameters.Add("@anched", SqlDbType.Bit);
            var insertFitable = insertCmd.Parameters.Add("@fit", SqlDbType.Bit);
            var insertUseBase = insertCmd.Parameters.Add("@useBase", SqlDbType.Bit);
            var insertIcon = insertCmd.Parameters.Add("@icon", SqlDbType.Int);

            SqlCeCommand updateCmd = conn.CreateCommand();
            updateCmd.CommandText = "UPDATE Groups SET CategoryId = @catId, GroupName=@name, Published=@pub, " +
                "Anchorable=@anchable, Anchored=@anched, FittableNonSingleton=@fit, UseBasePrice=@useBase, IconID=@icon WHERE GroupId = @id";
            var updateId = updateCmd.Parameters.Add("@id", SqlDbType.Int);
            var updateCategoryId = updateCmd.Parameters.Add("@catId", SqlDbType.Int);
            var updateName = updateCmd.Parameters.Add("@name", SqlDbType.NVarChar, 500);
            var updatePublished = updateCmd.Parameters.Add("@pub", SqlDbType.Bit);
            var updateAnchorable = updateCmd.Parameters.Add("@anchable", SqlDbType.Bit);
            var updateAnchored = updateCmd.Parameters.Add("@anched", SqlDbType.Bit);
            var updateFitable = updateCmd.Parameters.Add("@fit", SqlDbType.Bit);
            var updateUseBase = updateCmd.Parameters.Add("@useBase", SqlDbType.Bit);
            var updateIcon = updateCmd.Parameters.Add("@icon", SqlDbType.Int);

            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var jGroups = deserializer.Deserialize<Dictionary<int, GroupYaml>>(file);
                // For each group id, the count query runs first: 0 selects INSERT and anything
                // else selects UPDATE. Example: id 25 with no row counts 0 and is inserted; a
                // rerun of the import counts 1 and updates that same row.
                foreach (var gid in jGroups.Keys)
                {
                    param.Value = gid;
                    var groupExists = (int)cmd.ExecuteScalar();
                    var grp = jGroups[gid];

                    if (groupExists == 0)
                    {
                        insertId.Value = gid;
                        insertCategoryId.Value = grp.categoryID;
                        insertName.Value = grp.name.en;
                        insertPublished.Value = grp.published;
                        // The four flags and the icon are optional in the YAML and pass through
                        // OrDbNull, matching the nullable columns. categoryID, name and published
                        // fill NOT NULL columns and are written directly.
                        insertAnchorable.Value = grp.anchorable.OrDbNull();
                        insertAnchored.Value = grp.anchored.OrDbNull();
                        insertFitable.Value = grp.fittableNonSingleton.OrDbNull();
                        insertUseBase.Value = grp.useBasePrice.OrDbNull();
                        insertIcon.Value = grp.iconID.OrDbNull();
                        insertCmd.ExecuteNonQuery();
                    }
                    else
                    {
                        updateId.Value = gid;
                        updateCategoryId.Value = grp.categoryID;
                        updateName.Value = grp.name.en;
                        updatePublished.Value = grp.published;
                        updateAnchorable.Value = grp.anchorable.OrDbNull();
                        updateAnchored.Value = grp.anchored.OrDbNull();
                        updateFitable.Value = grp.fittableNonSingleton.OrDbNull();
                        updateUseBase.Value = grp.useBasePrice.OrDbNull();
                        updateIcon.Value = grp.iconID.OrDbNull();
                        updateCmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Upserts bloodlines by id. The optional ship type and icon columns are written only when
        /// present. On insert they are left unset; on update an absent value leaves the stored one
        /// unchanged rather than clearing it.
        /// </summary>
        internal static async Task LoadBloodlines_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            using SqlCeConnection conn = new(connectionString);
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                .Build();

                // Keyed by bloodline id. Race, corporation and the five attributes are plain
                // values in each entry.
                var jBloodlines = deserializer.Deserialize<Dictionary<int, BloodlineYaml_New>>(file);

                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "Bloodlines";
                cmd.IndexName = "Bloodlines_PK";

                using (SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable))
                {
                    foreach (var blId in jBloodlines.Keys)
                    {
                        var bl = jBloodlines[blId];
                        if (!resultSet.Seek(DbSeekOptions.FirstEqual, blId))
                        {
                            SqlCeUpdatableRecord record = resultSet.CreateRecord();
                            record.SetInt32(0, blId);
                            record.SetString(1, bl.name.en);
                            record.SetInt32(2, bl.raceID);
                            record.SetInt32(3, bl.corporationID);
                            // The five attributes are written with SetByte, so their columns hold
                            // single bytes and each value is in 0..255.
                            record.SetByte(4, bl.charisma);
                            record.SetByte(5, bl.intelligence);
                            record.SetByte(6, bl.memory);
                            record.SetByte(7, bl.perception);
                            record.SetByte(8, bl.willpower);
                            // description.en is read without ?. so each bloodline entry here needs
                            // a description block.
                            record.SetString(9, bl.description.en);
                            if (bl.shipTypeID.HasValue)
                                record.SetInt32(10, bl.shipTypeID.Value);
                            
                            if (bl.iconID.HasValue)
                                record.SetInt32(11, bl.iconID.Value);

                            resultSet.Insert(record);
                        }
                        else
                        {
                            // Read loads the row found by Seek before the Set calls and Update
                            // change it.
                            resultSet.Read();
                            resultSet.SetString(1, bl.name.en);
                            resultSet.SetInt32(2, bl.raceID);
                            resultSet.SetInt32(3, bl.corporationID);
                            resultSet.SetByte(4, bl.charisma);
                            resultSet.SetByte(5, bl.intelligence);
                            resultSet.SetByte(6, bl.memory);
                            resultSet.SetByte(7, bl.perception);
                            resultSet.SetByte(8, bl.willpower);
                            resultSet.SetString(9, bl.description.en);
                            // The update uses SetValue for the optional columns where the insert
                            // uses SetInt32. Either way, only present values are written.
                            if (bl.shipTypeID.HasValue)
                                resultSet.SetValue(10, bl.shipTypeID.Value);
                            
                            if (bl.iconID.HasValue)
                                resultSet.SetValue(11, bl.iconID.Value);

                            resultSet.Update();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the Races and RaceSkills tables if they do not exist. It then upserts each race
        /// by id, and each of its skill levels by the (race, skill) pair, through two updatable
        /// result sets held open together on one connection.
        /// </summary>
        internal static async Task LoadRaces_New(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            using SqlCeConnection conn = new(connectionString);
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Races'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                cmd.CommandText = "CREATE TABLE Races " +
                                "(RaceId INT NOT NULL," +
                                "Name NVARCHAR(100) NOT NULL," +
                                "Description NTEXT," +
                                "AllianceId INT," +
                                "IconId INT," +
                                "ShipTypeId INT," +
                                "CONSTRAINT PK_RaceId PRIMARY KEY (RaceId))";
                cmd.ExecuteNonQuery();
            }

            // A new command is created for the RaceSkills check. This cmd is later switched to
            // table-direct mode for Races.
            cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'RaceSkills'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                cmd.CommandText = "CREATE TABLE RaceSkills " +
                                "(RaceId INT NOT NULL," +
                                "SkillTypeId INT NOT NULL," +
                                "Level INT NOT NULL," +
                                "CONSTRAINT PK_RaceSkills PRIMARY KEY (RaceId, SkillTypeId))";
                cmd.ExecuteNonQuery();
            }

            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                // Keyed by race id. Each race may carry a skills map of skill type id to level.
                var jRaces = deserializer.Deserialize<Dictionary<int,RaceYaml_New>>(file);

                // The command that ran the schema check is reconfigured for table-direct access to
                // Races through its primary key index.
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = "Races";
                cmd.IndexName = "PK_RaceId";
                // RaceSkills gets its own command so that its result set can stay open alongside
                // the Races one.
                SqlCeCommand skillCmd = conn.CreateCommand();
                skillCmd.CommandType = CommandType.TableDirect;
                skillCmd.CommandText = "RaceSkills";
                skillCmd.IndexName = "PK_RaceSkills";

                using SqlCeResultSet resultSet = cmd.ExecuteResultSet(ResultSetOptions.Updatable);
                using SqlCeResultSet skills = skillCmd.ExecuteResultSet(ResultSetOptions.Updatable);
                {
                    foreach (var rId in jRaces.Keys)
                    {
                        var race = jRaces[rId];
                        if (!resultSet.Seek(DbSeekOptions.FirstEqual, rId))
                        {
                            var record = resultSet.CreateRecord();
                            record.SetInt32(0, rId);
                            record.SetString(1, race.name.en);
                            record.SetValue(2, (race.description?.en).OrDbNull());
                            // AllianceId (column 3) is set to null on insert and never touched on
                            // update, so a value written there by other code survives a reimport.
                            record.SetValue(3, DBNull.Value);
                            record.SetValue(4, race.iconID.OrDbNull());
                            record.SetValue(5, race.shipTypeID.OrDbNull());
                            resultSet.Insert(record);
                        }
                        else
                        {
                            resultSet.Read();
                            resultSet.SetString(1, race.name.en);
                            resultSet.SetValue(2, (race.description?.en).OrDbNull());
                            resultSet.SetValue(4, race.iconID.OrDbNull());
                            resultSet.SetValue(5, race.shipTypeID.OrDbNull());
                            resultSet.Update();
                        }

                        // A race without a skills map writes no skill rows. Skill rows already in
                        // the table but absent from the YAML are not removed.
                        var raceSkills = race.skills;
                        if (raceSkills is not null)
                        {
                            foreach (int skId in raceSkills.Keys)
                            {
                                int lvl = raceSkills[skId];
                                // Seek with two values matches the composite key (RaceId,
                                // SkillTypeId) in that order. Example: race 1 with skill 3300 at
                                // level 3 is inserted once; a later import with level 4 finds the
                                // pair and changes only Level.
                                if (!skills.Seek(DbSeekOptions.FirstEqual,rId,skId))
                                {
                                    var skrec = skills.CreateRecord();
                                    skrec.SetInt32(0,rId);
                                    skrec.SetInt32(1,skId);
                                    skrec.SetInt32(2, lvl);
                                    skills.Insert(skrec);
                                }
                                else
                                {
                                    skills.Read();
                                    skills.SetInt32(2, lvl);
                                    skills.Update();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Traits keyed by type id are parsed and handed to ImportTypeTraits, which does the
        /// storing.
        /// </summary>
        internal static async Task LoadTypeTraits(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            using SqlCeConnection conn = new(connectionString);
            conn.Open();

            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var jTraits = deserializer.Deserialize<Dictionary<int,TraitsYaml>>(file);
                CoreState.Get.DB.ImportTypeTraits(jTraits);
            }
        }

        internal static async Task LoadMasteries(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            using SqlCeConnection conn = new(connectionString);
            conn.Open();

            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                // A nested map of type id to byte-keyed arrays of shorts, handed unchanged to
                // ImportMasteries. Each inner key must lie in 0..255 to deserialize.
                var jMasteries = deserializer.Deserialize<Dictionary<int,Dictionary<byte,short[]>>>(file);
                CoreState.Get.DB.ImportMasteries(jMasteries);
            }
        }

        /// <summary>
        /// Types keyed by type id are parsed in full and handed to ImportTypes in one call.
        /// </summary>
        internal static async Task LoadTypes(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            using SqlCeConnection conn = new(connectionString);
            conn.Open();

            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var jTypes = deserializer.Deserialize<Dictionary<int,TypeYaml>>(file);
                CoreState.Get.DB.ImportTypes(jTypes);
            }
        }

        /// <summary>
        /// Uses the same create-if-absent and count-then-insert-or-update steps as LoadGroups, for
        /// Categories. Example: category 6 with no row is inserted; on a rerun it counts 1 and its
        /// name, published flag and icon are updated.
        /// </summary>
        internal static async Task LoadCategories(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            using SqlCeConnection conn = new(connectionString);
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Categories'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                cmd.CommandText = "CREATE TABLE Categories " +
                                "(CategoryId INT NOT NULL," +
                                "CategoryName NVARCHAR(500) NOT NULL," +
                                "Published BIT NOT NULL," +
                                "IconID INT," +
                                "CONSTRAINT PK_CategoryId PRIMARY KEY (CategoryId))";
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT Count(CategoryId) FROM Categories WHERE CategoryId = @id";
            var param = cmd.Parameters.Add("@id", SqlDbType.Int);

            SqlCeCommand insertCmd = conn.CreateCommand();
            insertCmd.CommandText = "INSERT INTO Categories (CategoryId, CategoryName, Published, IconID) VALUES (@id, @name, @pub, @icon)";
            var insertId = insertCmd.Parameters.Add("@id", SqlDbType.Int);
            var insertName = insertCmd.Parameters.Add("@name", SqlDbType.NVarChar, 500);
            var insertPublished = insertCmd.Parameters.Add("@pub", SqlDbType.Bit);
            var insertIconID = insertCmd.Parameters.Add("@icon", SqlDbType.Int);

            SqlCeCommand updateCmd = conn.CreateCommand();
            updateCmd.CommandText = "UPDATE Categories SET CategoryName = @name, Published = @pub, IconID = @icon WHERE CategoryId = @id";
            var updateId = updateCmd.Parameters.Add("@id", SqlDbType.Int);
            var updateName = updateCmd.Parameters.Add("@name", SqlDbType.NVarChar, 500);
            var updatePublished = updateCmd.Parameters.Add("@pub", SqlDbType.Bit);
            var updateIconID = updateCmd.Parameters.Add("@icon", SqlDbType.Int);

            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                // Keyed by category id. name and published go into NOT NULL columns and are
                // written directly; only the icon passes through OrDbNull.
                var jCats = deserializer.Deserialize<Dictionary<int, CategoryYaml>>(file);
                foreach (int catId in jCats.Keys)
                {
                    param.Value = catId;
                    int catExists = (int)cmd.ExecuteScalar();
                    var cat = jCats[catId];

                    if (catExists == 0)
                    {

                        insertId.Value = catId;
                        insertName.Value = cat.name.en;
                        insertPublished.Value = cat.published;
                        insertIconID.Value = cat.iconID.OrDbNull();
                        insertCmd.ExecuteNonQuery();

                    }
                    else
                    {
                        updateId.Value = catId;
                        updateName.Value = cat.name.en;
                        updatePublished.Value = cat.published;
                        updateIconID.Value = cat.iconID.OrDbNull();
                        updateCmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Only inserts icons: an id already in Icons is skipped, so a changed file path or
        /// description for an existing icon is not applied. Unlike the other loaders, this method
        /// is public.
        /// </summary>
        public static async Task LoadIconIDs(string yamlFile)
        {
            await Task.Delay(1).ConfigureAwait(false);
            using SqlCeConnection conn = new(connectionString);
            conn.Open();

            SqlCeCommand cmd = conn.CreateCommand();
            cmd.CommandText = "SELECT Count(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'Icons'";
            if ((int)cmd.ExecuteScalar() != 1)
            {
                cmd.CommandText = "CREATE TABLE Icons " +
                                "(IconId INT NOT NULL," +
                                "IconFile NVARCHAR(500)," +
                                "Description NTEXT," +
                                "CONSTRAINT PK_IconId PRIMARY KEY (IconId))";
                cmd.ExecuteNonQuery();
            }

            StreamReader file = System.IO.File.OpenText(yamlFile);
            {
                var deserializer = new DeserializerBuilder()
                    .Build();

                var jIcons = deserializer.Deserialize<Dictionary<int,IconFileYaml>>(file);

                // The count query and the insert command are prepared once, after parsing, and
                // reused for every icon in the loop.
                cmd.CommandText = "SELECT Count(*) FROM Icons WHERE IconId = @id";
                var param = cmd.Parameters.Add("@id", SqlDbType.Int);

                SqlCeCommand insertCmd = conn.CreateCommand();
                insertCmd.CommandText = "INSERT INTO Icons (IconId, IconFile, Description) VALUES (@id, @file, @desc)";
                var insertId = insertCmd.Parameters.Add("@id", SqlDbType.Int);
                var insertCollection = insertCmd.Parameters.Add("@file", SqlDbType.NVarChar, 500);
                var insertDesc = insertCmd.Parameters.Add("@desc", SqlDbType.NText);

                foreach (int iconId in jIcons.Keys)
                {
                    param.Value = iconId;
                    int exits = (int)cmd.ExecuteScalar();
                    var icon = jIcons[iconId];
                    // A leading "res:" prefix is stripped before storing; for example,
                    // "res:/ui/icon.png" becomes "/ui/icon.png". Other paths are kept as they are.
                    // The change is made on the deserialized object itself.
                    if (icon.iconFile.StartsWith("res:") == true)
                        icon.iconFile = icon.iconFile.Substring("res:".Length);

                    // exits holds the count of rows with this id; any value below 1 means the icon
                    // is absent and gets inserted.
                    if (exits < 1)
                    {
                        insertId.Value = iconId;
                        insertCollection.Value = icon.iconFile;
                        insertDesc.Value = icon.description.OrDbNull();
                        insertCmd.ExecuteNonQuery();
                    }
                }
            }
        }


        /// <summary>
        /// Fills Regions from EveSsoOld rather than from YAML. It fetches the list of region ids,
        /// then, for each id not yet in the table, awaits GetRegion and inserts that region's id,
        /// name and description. Regions already stored are never updated.
        /// </summary>
        internal static async Task InitRegions()
        {
            using var conn = new SqlCeConnection(connectionString);
            conn.Open();

            var cmd = conn.CreateCommand();

            // The connection is opened before this await and held open for the whole loop,
            // including every GetRegion call.
            List<int> regions = await EveSsoOld.GetRegions();

            cmd.CommandText = "SELECT Count(RegionId) FROM Regions WHERE RegionId = @id";
            var param = cmd.Parameters.Add("@id", SqlDbType.Int);

            SqlCeCommand insertCmd = conn.CreateCommand();
            insertCmd.CommandText = "INSERT INTO Regions (RegionId, Name, Description) VALUES (@id, @name, @desc)";
            var insertId = insertCmd.Parameters.Add("@id", SqlDbType.Int);
            var insertName = insertCmd.Parameters.Add("@name", SqlDbType.NVarChar, 100);
            // The description parameter is sized to 4000 characters; the last argument names
            // Description as its source column.
            var insertDesc = insertCmd.Parameters.Add("@desc", SqlDbType.NVarChar, 4000,"Description");

            foreach (int rId in regions)
            {
                param.Value = rId;
                // Only a count of exactly 1 counts as already stored. Any other count leads to a
                // GetRegion call and an insert.
                bool exists = ((int)cmd.ExecuteScalar() == 1);
                if (exists == false)
                {
                    EsiSharp.Region? r = await EveSsoOld.GetRegion(rId);

                    // The stored id comes from the returned region object, not from rId.
                    insertId.Value = r.region_id;
                    insertName.Value = r.name;
                    insertDesc.Value = r.description.OrDbNull();
                    insertCmd.ExecuteNonQuery();
                }
            }
        }
    }

}
