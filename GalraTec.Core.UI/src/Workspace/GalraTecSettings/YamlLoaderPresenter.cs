/*
 * Finds the expected SDE YAML files in one folder and loads them through SdeLoader. It also
 * exports and imports packaged volumes as YAML through file dialogs. ScanSdePath writes the
 * folder, each file path it finds and a pass/fail flag into a YamlViewModel. LoadSdeAll later
 * reads those paths back and starts every loader at once. Map and station data go through
 * LoadUniverseSequence, which has a fixed order. StaticDataImportCompleted is raised only after
 * the whole combined load succeeds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using GalraTec.Core.Sde;
using YamlDotNet.Serialization;

namespace GalraTec.Core.UI.Workspace.GalraTecSettings;

    /// <summary>
    /// Owns one YamlViewModel for its whole lifetime. Scans write into it and LoadSdeAll reads
    /// paths from it, so a scan has to run before a full load for the paths to match the chosen
    /// folder.
    /// </summary>
    internal class YamlLoaderPresenter
    {
        /// <summary>
        /// Created once in the constructor and get-only, so a binding made to this instance stays
        /// valid across rescans.
        /// </summary>
        public YamlViewModel YamlViewModel { get; }

        /// <summary>
        /// Raised only at the end of LoadSdeAll, after every task has finished without fault. None
        /// of the single Load* wrappers raise it. Because of ConfigureAwait(false), handlers may
        /// run on a thread-pool thread, so a handler that touches WinForms controls has to marshal
        /// back to the UI thread.
        /// </summary>
        public event Action? StaticDataImportCompleted;

        public YamlLoaderPresenter()
        {
            // The view model has to exist before ScanSdePath runs, because ScanSdePath writes into
            // it.
            YamlViewModel = new YamlViewModel();
            // "sde" is appended with no separator. A DataFolder of "C:\App\Data\" gives
            // "C:\App\Data\sde", but "C:\App\Data" would give "C:\App\Datasde".
            YamlViewModel.SdeDirectory = AppState.Get.DataFolder + "sde";
            // ScanSdePath already stores its result in SdePathValidated, so this assignment writes
            // the same value a second time.
            YamlViewModel.SdePathValidated = ScanSdePath(YamlViewModel.SdeDirectory);
        }

        #region Private Methods

        /// <summary>
        /// Records the folder first, then probes each expected file name. A found file sets its
        /// path property. A missing file only turns the result false, and the probing goes on, so
        /// every present file is still recorded. The result is true only when the folder exists and
        /// every probed file is found. Example: a folder holding everything except masteries.yaml
        /// sets every other path, leaves MasteriesFile unchanged and returns false.
        /// </summary>
        internal bool ScanSdePath(string sdeDirPath)
        {
            bool retVal = true;
            // Set even when the folder does not exist, so the view model always shows the folder
            // last scanned, valid or not.
            YamlViewModel.SdeDirectory = sdeDirPath;
            string filePath;

            //  Universe files
            if (Directory.Exists(sdeDirPath))
            {
                // Each name starts with a slash, so sdeDirPath is expected without a trailing
                // separator. For example, "C:\Data\sde" gives "C:\Data\sde\icons.yaml".
                filePath = string.Concat(sdeDirPath, @"/icons.yaml");
                // A missing file does not clear its property, which keeps any path from an earlier
                // scan. After rescanning another folder, a property can still point into the old
                // folder; only the return value and SdePathValidated show that a file was missing.
                if (File.Exists(filePath))
                {
                    YamlViewModel.IconFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/categories.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.CategoriesFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/groups.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.GroupsFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/races.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.RacesFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/bloodlines.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.BloodlinesFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/types.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.TypesFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                // typeBonus.yaml is stored as TraitsFile, and LoadTypeTraits later reads it.
                filePath = string.Concat(sdeDirPath, @"/typeBonus.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.TraitsFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/masteries.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.MasteriesFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/marketGroups.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.MarketGroupsFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/npcCorporations.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.NpcCorpsFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/factions.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.FactionsFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/typeMaterials.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.TypeMaterialsFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/blueprints.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.BlueprintsFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/dogmaAttributes.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.DogmaAttributesFile = filePath;
                }
                else
                {
                    retVal = false;
                }
                
                filePath = string.Concat(sdeDirPath, @"/dogmaEffects.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.DogmaEffectsFile = filePath;
                }
                else
                {
                    retVal = false;
                }
                
                filePath = string.Concat(sdeDirPath, @"/typeDogma.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.TypeDogmaFile = filePath;
                }
                else
                {
                    retVal = false;
                }
                
                filePath = string.Concat(sdeDirPath, @"/metaGroups.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.MetaGroupsFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/certificates.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.CertificatesFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                // npcCharacters.yaml is stored as AgentsFile, which LoadSdeAll hands to
                // LoadNpcCharacters_New.
                filePath = string.Concat(sdeDirPath, @"/npcCharacters.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.AgentsFile = filePath;
                }
                else
                {
                    retVal = false;
                }


                // stationOperations.yaml is probed here, but it is used only together with
                // npcStations.yaml in LoadStations_New.
                filePath = string.Concat(sdeDirPath, @"/stationOperations.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.StationOpsFile = filePath;
                }
                else
                {
                    retVal = false;
                }
            }
            else
            {
                // With no folder, no path property is touched, so all of them keep their earlier
                // values.
                retVal = false;
            }

            //  Station 
            if (Directory.Exists(sdeDirPath))
            {
                // Each block checks the folder again on its own, so a block can be moved or
                // removed without depending on the others.
                filePath = string.Concat(sdeDirPath, @"/npcStations.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.StationsFile = filePath;
                }
                else
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }


            //  Map files
            if (Directory.Exists(sdeDirPath))
            {
                // This block has no else branch, but a missing folder has already set retVal to
                // false in the blocks above, so the result is the same.
                filePath = string.Concat(sdeDirPath, @"/mapRegions.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.RegionsFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/mapConstellations.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.ConstellationsFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/mapSolarSystems.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.SystemsFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/mapStars.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.StarsFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/mapPlanets.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.PlanetsFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/mapMoons.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.MoonsFile = filePath;
                }
                else
                {
                    retVal = false;
                }

                filePath = string.Concat(sdeDirPath, @"/mapAsteroidBelts.yaml");
                if (File.Exists(filePath))
                {
                    YamlViewModel.BeltsFile = filePath;
                }
                else
                {
                    retVal = false;
                }
            }

            // Written once at the end, after all path properties are updated, so listeners never
            // see the flag change partway through a scan.
            YamlViewModel.SdePathValidated = retVal;
            return retVal;
        }

        /// <summary>
        /// This and the other Load* wrappers return SdeLoader's task without awaiting it. The
        /// caller decides when to wait. None of them updates the view model or raises
        /// StaticDataImportCompleted.
        /// </summary>
        internal Task LoadCategories(string yamlFile)
        {
	        return SdeLoader.LoadCategories(yamlFile);
        }

        internal Task LoadGroups(string yamlFile)
        {
	        return SdeLoader.LoadGroups(yamlFile);
        }

        internal Task LoadIconIDs(string yamlFile)
        {
	        return SdeLoader.LoadIconIDs(yamlFile);
        }

        internal Task LoadRaces(string yamlFile)
        {
	        return SdeLoader.LoadRaces_New(yamlFile);
        }

        internal Task LoadBloodlines(string yamlFile)
        {
	        return SdeLoader.LoadBloodlines_New(yamlFile);
        }

        internal Task LoadTypes(string yamlFile)
        {
	        return SdeLoader.LoadTypes(yamlFile);
        }

        internal Task LoadTypeTraits(string yamlFile)
        {
	        return SdeLoader.LoadTypeTraits(yamlFile);
        }

        internal Task LoadMasteries(string yamlFile)
        {
	        return SdeLoader.LoadMasteries(yamlFile);
        }

        internal Task LoadMarketGroups(string yamlFile)
        {
	        return SdeLoader.LoadMarketGroups_New(yamlFile);
        }

        /// <summary>
        /// Every task in the list starts as the list is built, so all the loaders run together.
        /// Each reads its path from the view model at that moment. SdePathValidated is not checked,
        /// so after a failed scan the loaders still get whatever paths are stored, which is null
        /// for a path never set. WhenAll waits for every task even if one fails, then the await
        /// rethrows.
        /// </summary>
        internal async Task LoadSdeAll()
        {
            await Task.WhenAll(new List<Task>
            {
                LoadUniverseSequence(),
                SdeLoader.LoadIconIDs(YamlViewModel.IconFile),
                SdeLoader.LoadCategories(YamlViewModel.CategoriesFile),
                SdeLoader.LoadGroups(YamlViewModel.GroupsFile),
                SdeLoader.LoadRaces_New(YamlViewModel.RacesFile),
                SdeLoader.LoadBloodlines_New(YamlViewModel.BloodlinesFile),
                SdeLoader.LoadTypes(YamlViewModel.TypesFile),
                SdeLoader.LoadTypeTraits(YamlViewModel.TraitsFile),
                SdeLoader.LoadMasteries(YamlViewModel.MasteriesFile),
                SdeLoader.LoadMarketGroups_New(YamlViewModel.MarketGroupsFile),
                SdeLoader.LoadFactions_New(YamlViewModel.FactionsFile),
                SdeLoader.LoadTypeMaterials(YamlViewModel.TypeMaterialsFile),
                SdeLoader.LoadIndustryBlueprints(YamlViewModel.BlueprintsFile),
                SdeLoader.LoadDogmaAttributes_New(YamlViewModel.DogmaAttributesFile),
                SdeLoader.LoadDogmaEffects_New(YamlViewModel.DogmaEffectsFile),
                SdeLoader.LoadTypeDogma_New(YamlViewModel.TypeDogmaFile),
                SdeLoader.LoadMetaGroups_New(YamlViewModel.MetaGroupsFile),
                SdeLoader.LoadCertificates_New(YamlViewModel.CertificatesFile),
                SdeLoader.LoadNpcCharacters_New(YamlViewModel.AgentsFile)
            }).ConfigureAwait(false);

            // Reached only when no task faulted or was cancelled. A failure skips the event
            // entirely.
            StaticDataImportCompleted?.Invoke();
        }
        
        /// <summary>
        /// Runs alongside the other tasks in LoadSdeAll. First, regions, constellations, systems
        /// and NPC corporations load together. Then stars, planets, moons, belts and stations load
        /// one at a time, each starting only after the previous one finishes.
        /// </summary>
        internal async Task LoadUniverseSequence()
        {
	        // Let's wait for the big boys to load up
            await Task.WhenAll(new List<Task>
            {
                SdeLoader.LoadRegions_New(YamlViewModel.RegionsFile),
                SdeLoader.LoadConstellations_New(YamlViewModel.ConstellationsFile),
                SdeLoader.LoadSystems_New(YamlViewModel.SystemsFile),
                SdeLoader.LoadNpcCorps_New(YamlViewModel.NpcCorpsFile)
            }).ConfigureAwait(false);
            
            // The await before each call is what keeps this order. Starting these calls without
            // awaiting would let them overlap.
            await SdeLoader.LoadStars_New(YamlViewModel.StarsFile).ConfigureAwait(false);
            await SdeLoader.LoadPlanets_New(YamlViewModel.PlanetsFile).ConfigureAwait(false);
            await SdeLoader.LoadMoons_New(YamlViewModel.MoonsFile).ConfigureAwait(false);
            await SdeLoader.LoadBelts_New(YamlViewModel.BeltsFile).ConfigureAwait(false);
            // Stations come last, after the first batch has finished, and take both the stations
            // path and the station operations path.
            await SdeLoader.LoadStations_New(YamlViewModel.StationsFile, YamlViewModel.StationOpsFile).ConfigureAwait(false);
        }
        
        internal Task LoadNpcCorps(string yamlFile)
        {
	        return SdeLoader.LoadNpcCorps_New(yamlFile);
        }

        internal Task LoadFactions(string yamlFile)
        {
	        return SdeLoader.LoadFactions_New(yamlFile);
        }

        internal Task LoadTypeMaterials(string yamlFile)
        {
	        return SdeLoader.LoadTypeMaterials(yamlFile);
        }

        internal Task LoadBlueprints(string yamlFile)
        {
	        return SdeLoader.LoadIndustryBlueprints(yamlFile);
        }

        internal Task LoadDogmaAttributes(string yamlFile)
        {
	        return SdeLoader.LoadDogmaAttributes_New(yamlFile);
        }
        
        internal Task LoadDogmaEffects(string yamlFile)
        {
	        return SdeLoader.LoadDogmaEffects_New(yamlFile);
        }
        
        internal Task LoadTypeDogma(string yamlFile)
        {
	        return SdeLoader.LoadTypeDogma_New(yamlFile);
        }

        internal Task LoadMetaGroups(string yamlFile)
        {
	        return SdeLoader.LoadMetaGroups_New(yamlFile);
        }

        internal Task LoadCertificates(string yamlFile)
        {
	        return SdeLoader.LoadCertificates_New(yamlFile);
        }

        internal Task LoadAgents(string yamlFile)
        {
	        return SdeLoader.LoadNpcCharacters_New(yamlFile);
        }

        /// <summary>
        /// Takes the same two paths, in the same order, as the LoadStations_New call in
        /// LoadUniverseSequence.
        /// </summary>
        internal Task LoadStations(string stationsYamlFile, string operationsYamlFile)
        {
	        return SdeLoader.LoadStations_New(stationsYamlFile, operationsYamlFile);
        }

        /// <summary>
        /// Research agents and names are not part of LoadSdeAll. They load only when this wrapper
        /// or LoadNames is called with a path.
        /// </summary>
        internal Task LoadResearchAgents(string yamlFile)
        {
	        return SdeLoader.LoadResearchAgents(yamlFile);
        }  

        internal Task LoadNames(string yamlFile)
        {
	        return SdeLoader.LoadNames(yamlFile);
        }       

        /// <summary>
        /// Shows a modal save dialog, so it must be called on the UI thread. Nothing is read or
        /// written unless the user confirms with OK.
        /// </summary>
        internal void ExportPackVol()
        {
            var appFolder = Path.GetDirectoryName(Application.ExecutablePath);

            // OverwritePrompt asks before replacing a file and CreatePrompt asks before creating a
            // new one. With AddExtension and DefaultExt, a typed name of "volumes" becomes
            // "volumes.yaml".
            var myExport = new SaveFileDialog
            {
                AddExtension = true,
                OverwritePrompt = true,
                CheckWriteAccess = true,
                CreatePrompt = true,
                ExpandedMode = true,
                DefaultExt = "yaml",
                CheckFileExists = false,
                CheckPathExists = true,
                Filter = "Yaml Files (*.yaml)|*.yaml",
                InitialDirectory = appFolder,
                Title = "Packaged Volumes Export",
                ValidateNames = true,
                SupportMultiDottedExtensions = true
            };
            var yamlResult = myExport.ShowDialog();

            if (yamlResult == DialogResult.OK)
            {
                // Read from the database only after OK, so cancelling never touches it.
                var pckVolDict = AppState.Get.DB.GetAllPackagedVolumes();

                // A default serializer with no naming convention, so the dictionary is written as
                // a plain YAML mapping of key: value lines. ImportPackVol reads that same shape
                // back.
                ISerializer serializer = new SerializerBuilder().Build();

                using var output = myExport.OpenFile();
                
                using var yamlWriter = new StreamWriter(output);
                serializer.Serialize(yamlWriter, pckVolDict);
                 
                // Closing the writer flushes its buffer before the stream closes. The using
                // declarations dispose both again when the method ends, and a second dispose of an
                // already closed stream does nothing.
                yamlWriter.Close();
                output.Close();
                
            }
        }

        /// <summary>
        /// Reads a file in the shape ExportPackVol writes and hands the parsed dictionary to the
        /// database. Like the export, it is modal and does nothing unless the user confirms.
        /// </summary>
        internal void ImportPackVol()
        {
            var appFolder = Path.GetDirectoryName(Application.ExecutablePath);

            // With CheckFileExists, the dialog refuses names that do not exist, so OpenFile gets
            // an existing file.
            var myImport = new OpenFileDialog
            {
                AddExtension = true,
                DefaultExt = "yaml",
                CheckFileExists = true,
                CheckPathExists = true,
                Filter = "Yaml Files (*.yaml)|*.yaml",
                InitialDirectory = appFolder,
                Title = "Packaged Volumes Export",
                ValidateNames = true,
                SupportMultiDottedExtensions = true
            };
            var yamlResult = myImport.ShowDialog();

            if (yamlResult == DialogResult.OK)
            {
                IDeserializer deserializer = new DeserializerBuilder().Build();

                using var importFile = myImport.OpenFile();
                using var streamReader = new StreamReader(importFile);
                
                // Keys must parse as int and values as float. Malformed or mismatched YAML makes
                // Deserialize throw, and nothing here catches it, so the exception reaches the
                // caller and the database is left unchanged.
                var pckVolDict = deserializer.Deserialize<Dictionary<int, float>>(streamReader);
                
                streamReader.Close();
                importFile.Close();

                // Called only after the whole file has been parsed, so a parse error never leaves
                // a partial update.
                AppState.Get.DB.SetPackagedVolumes(pckVolDict);
            }
        }

        /// <summary>
        /// This wrapper and the other map wrappers below call the same loaders as
        /// LoadUniverseSequence. Called one by one, they do not enforce that method's order.
        /// </summary>
        internal Task LoadRegions(string yamlFile)
        {
	        return SdeLoader.LoadRegions_New(yamlFile);
        }

        internal Task LoadConstellations(string yamlFile)
        {
	        return SdeLoader.LoadConstellations_New(yamlFile);
        }

        internal Task LoadSystems(string yamlFile)
        {
	        return SdeLoader.LoadSystems_New(yamlFile);
        }

        internal Task LoadStars(string yamlFile)
        {
	        return SdeLoader.LoadStars_New(yamlFile);
        }

        internal Task LoadPlanets(string yamlFile)
        {
	        return SdeLoader.LoadPlanets_New(yamlFile);
        }

        internal Task LoadMoons(string yamlFile)
        {
	        return SdeLoader.LoadMoons_New(yamlFile);
        }

        internal Task LoadBelts(string yamlFile)
        {
	        return SdeLoader.LoadBelts_New(yamlFile);
        }
        
        #endregion
    }
