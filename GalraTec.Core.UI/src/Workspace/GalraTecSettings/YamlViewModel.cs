/*
 * Holds the SDE folder path, one file path for each SDE YAML file and two flags, as bindable
 * properties. Every property follows one pattern: the getter returns its backing field, and the
 * setter stores a new value and calls NotifyPropertyChanged only when the value differs.
 * YamlLoaderPresenter's ScanSdePath writes the folder, the found paths and SdePathValidated.
 * LoadSdeAll and LoadUniverseSequence read the paths back when they start their loaders. String
 * fields start as null until assigned.
 */
namespace GalraTec.Core.UI.Workspace.GalraTecSettings;

    /// <summary>
    /// Gets its change notification from ViewModelBase and holds no checks of its own. Deciding
    /// whether a path is valid is left to the presenter.
    /// </summary>
    internal class YamlViewModel : ViewModelBase
    {
        /// <summary>
        /// Backs SdeDirectory. Several field names differ from their property names, so look up
        /// each field through its property.
        /// </summary>
        private string _sdfDir;
        /// <summary>
        /// Backs IconFile. Starts as null, and LoadSdeAll passes that null on if no scan ever found
        /// icons.yaml.
        /// </summary>
        private string _iconFile;
        //  Universe
        private string _catFile;
        /// <summary>
        /// Like the string fields below, this stays null until a setter stores a different value.
        /// </summary>
        private string _groupFile;
        private string _raceFile;
        private string _bloodFile;
        private string _typesFile;
        private string _traitsFile;
        private string _masteriesFile;
        /// <summary>
        /// This field and the six after it back the map-file properties that ScanSdePath fills from
        /// the map*.yaml files.
        /// </summary>
        private string _regionsFile;
        private string _constellations;
        private string _systems;
        private string _planets;
        private string _moons;
        private string _stars;
        private string _belts;
        /// <summary>
        /// Backs UniqueNamesFile. ScanSdePath never assigns it, so it changes only through its
        /// setter.
        /// </summary>
        private string _uniqueNamesFile;
        private string _marketGroupsFile;

        /// <summary>
        /// Both flags default to false, so SdePathValidated reads false until a scan has passed.
        /// </summary>
        private bool _overrideFiles;
        private bool _sdePathValidated;
        /// <summary>
        /// Backs NpcCorpsFile.
        /// </summary>
        private string _npcCorpssFile;
        private string _factionsFile;
        private string _materialsFile;
        /// <summary>
        /// This field and those after it hold full file paths even though their names lack "File".
        /// </summary>
        private string _blueprints;
        private string _dgmAttr;
        private string _dgmEffect;
        private string _typeDgm;
        private string _metaGroups;
        private string _certificates;
        private string _agents;
        private string _stations;
        private string _stationOps;
        private string _rdAgents;
        private string _names;

        /// <summary>
        /// Set by the presenter's constructor and at the start of every ScanSdePath call, including
        /// calls for a folder that does not exist.
        /// </summary>
        public string SdeDirectory
        {
            get
            {
                return _sdfDir;
            }
            set
            {
                // != on strings compares text by ordinal value. Storing the same text again raises
                // nothing, while null to "", a case change, or "C:\sde" to "C:\sde\" each count as
                // a change.
                if (value != _sdfDir)
                {
                    _sdfDir = value;                    
                    // nameof ties the raised name to the property, so renaming the property also
                    // changes the name that listeners receive.
                    NotifyPropertyChanged(nameof(SdeDirectory));
                }
            }
        }

        /// <summary>
        /// Filled from icons.yaml and passed to SdeLoader.LoadIconIDs.
        /// </summary>
        public string IconFile
        {
            get
            {
                return _iconFile;
            }
            set
            {
                if (value != _iconFile)
                {
                    _iconFile = value;
                    NotifyPropertyChanged(nameof(IconFile));
                }
            }
        }

        /// <summary>
        /// Filled from categories.yaml and loaded at the same time as most other files in
        /// LoadSdeAll.
        /// </summary>
        public string CategoriesFile
        {
            get
            {
                return _catFile;
            }
            set
            {
                if (value != _catFile)
                {
                    _catFile = value;
                    NotifyPropertyChanged(nameof(CategoriesFile));
                }
            }
        }

        public string GroupsFile
        {
            get
            {
                return _groupFile;
            }
            set
            {
                if (value != _groupFile)
                {
                    _groupFile = value;
                    NotifyPropertyChanged(nameof(GroupsFile));
                }
            }
        }


        public string RacesFile
        {
            get
            {
                return _raceFile;
            }
            set
            {
                if (value != _raceFile)
                {
                    _raceFile = value;
                    NotifyPropertyChanged(nameof(RacesFile));
                }
            }
        }

        public string BloodlinesFile
        {
            get
            {
                return _bloodFile;
            }
            set
            {
                if (value != _bloodFile)
                {
                    _bloodFile = value;
                    NotifyPropertyChanged(nameof(BloodlinesFile));
                }
            }
        }

        public string TypesFile
        {
            get
            {
                return _typesFile;
            }
            set
            {
                if (value != _typesFile)
                {
                    _typesFile = value;
                    NotifyPropertyChanged(nameof(TypesFile));
                }
            }
        }

        /// <summary>
        /// Filled from typeBonus.yaml, not from a file named after traits, and passed to
        /// LoadTypeTraits.
        /// </summary>
        public string TraitsFile
        {
            get
            {
                return _traitsFile;
            }
            set
            {
                if (value != _traitsFile)
                {
                    _traitsFile = value;
                    NotifyPropertyChanged(nameof(TraitsFile));
                }
            }
        }

        public string MasteriesFile
        {
            get
            {
                return _masteriesFile;
            }
            set
            {
                if (value != _masteriesFile)
                {
                    _masteriesFile = value;
                    NotifyPropertyChanged(nameof(MasteriesFile));
                }
            }
        }

        /// <summary>
        /// One of the four paths loaded together first in LoadUniverseSequence, before any star,
        /// planet, moon, belt or station load.
        /// </summary>
        public string RegionsFile
        {
            get
            {
                return _regionsFile;
            }
            set
            {
                if (value != _regionsFile)
                {
                    _regionsFile = value;
                    NotifyPropertyChanged(nameof(RegionsFile));
                }
            }
        }

        public string ConstellationsFile
        {
            get
            {
                return _constellations;
            }
            set
            {
                if (value != _constellations)
                {
                    _constellations = value;
                    NotifyPropertyChanged(nameof(ConstellationsFile));
                }
            }
        }

        public string SystemsFile
        {
            get
            {
                return _systems;
            }
            set
            {
                if (value != _systems)
                {
                    _systems = value;
                    NotifyPropertyChanged(nameof(SystemsFile));
                }
            }
        }

        /// <summary>
        /// Loaded after stars have finished and before moons start, because LoadUniverseSequence
        /// awaits these steps in turn.
        /// </summary>
        public string PlanetsFile
        {
            get
            {
                return _planets;
            }
            set
            {
                if (value != _planets)
                {
                    _planets = value;
                    NotifyPropertyChanged(nameof(PlanetsFile));
                }
            }
        }

        public string MoonsFile
        {
            get
            {
                return _moons;
            }
            set
            {
                if (value != _moons)
                {
                    _moons = value;
                    NotifyPropertyChanged(nameof(MoonsFile));
                }
            }
        }

        public string StarsFile
        {
            get
            {
                return _stars;
            }
            set
            {
                if (value != _stars)
                {
                    _stars = value;
                    NotifyPropertyChanged(nameof(StarsFile));
                }
            }
        }

        /// <summary>
        /// Filled from mapAsteroidBelts.yaml and loaded after moons, just before stations.
        /// </summary>
        public string BeltsFile
        {
            get
            {
                return _belts;
            }
            set
            {
                if (value != _belts)
                {
                    _belts = value;
                    NotifyPropertyChanged(nameof(BeltsFile));
                }
            }
        }

        public string UniqueNamesFile
        {
            get
            {
                return _uniqueNamesFile;
            }
            set
            {
                if (value != _uniqueNamesFile)
                {
                    _uniqueNamesFile = value;
                    NotifyPropertyChanged(nameof(UniqueNamesFile));
                }
            }
        }

        public string MarketGroupsFile
        {
            get
            {
                return _marketGroupsFile;
            }
            set
            {
                if (value != _marketGroupsFile)
                {
                    _marketGroupsFile = value;
                    NotifyPropertyChanged(nameof(MarketGroupsFile));
                }
            }
        }

        public bool OverrideFiles
        {
            get
            {
                return _overrideFiles;
            }
            set
            {
                if (value != _overrideFiles)
                {
                    _overrideFiles = value;
                    NotifyPropertyChanged(nameof(OverrideFiles));
                }
            }
        }

        /// <summary>
        /// ScanSdePath writes this last, setting it true only when the folder exists and every
        /// probed file was found. The equality guard means a rescan with the same outcome raises no
        /// notification, so listeners cannot treat that notification as a "scan finished" signal.
        /// </summary>
        public bool SdePathValidated
        {
            get
            {
                return _sdePathValidated;
            }
            set
            {
                if (value != _sdePathValidated)
                {
                    _sdePathValidated = value;
                    NotifyPropertyChanged(nameof(SdePathValidated));
                }
            }
        }

        /// <summary>
        /// Filled from npcCorporations.yaml during the universe probing. It loads in
        /// LoadUniverseSequence's first batch, not alongside the other universe files.
        /// </summary>
        public string NpcCorpsFile
        {
            get
            {
                return _npcCorpssFile;
            }
            set
            {
                if (value != _npcCorpssFile)
                {
                    _npcCorpssFile = value;
                    NotifyPropertyChanged(nameof(NpcCorpsFile));
                }
            }
        }

        public string FactionsFile
        {
            get
            {
                return _factionsFile;
            }
            set
            {
                if (value != _factionsFile)
                {
                    _factionsFile = value;
                    NotifyPropertyChanged(nameof(FactionsFile));
                }
            }
        }

        public string TypeMaterialsFile
        {
            get
            {
                return _materialsFile;
            }
            set
            {
                if (value != _materialsFile)
                {
                    _materialsFile = value;
                    NotifyPropertyChanged(nameof(TypeMaterialsFile));
                }
            }
        }

        /// <summary>
        /// Filled from blueprints.yaml and passed to LoadIndustryBlueprints.
        /// </summary>
        public string BlueprintsFile
        {
            get
            {
                return _blueprints;
            }
            set
            {
                if (value != _blueprints)
                {
                    _blueprints = value;
                    NotifyPropertyChanged(nameof(BlueprintsFile));
                }
            }
        }

        public string DogmaAttributesFile
        {
            get
            {
                return _dgmAttr;
            }
            set
            {
                if (value != _dgmAttr)
                {
                    _dgmAttr = value;
                    NotifyPropertyChanged(nameof(DogmaAttributesFile));
                }
            }
        }
        
        public string DogmaEffectsFile
        {
            get
            {
                return _dgmEffect;
            }
            set
            {
                if (value != _dgmEffect)
                {
                    _dgmEffect = value;
                    NotifyPropertyChanged(nameof(DogmaEffectsFile));
                }
            }
        }
        
        public string TypeDogmaFile
        {
            get
            {
                return _typeDgm;
            }
            set
            {
                if (value != _typeDgm)
                {
                    _typeDgm = value;
                    NotifyPropertyChanged(nameof(TypeDogmaFile));
                }
            }
        }

        public string MetaGroupsFile
        {
            get
            {
                return _metaGroups;
            }
            set
            {
                if (value != _metaGroups)
                {
                    _metaGroups = value;
                    NotifyPropertyChanged(nameof(MetaGroupsFile));
                }
            }
        }

        public string CertificatesFile
        {
            get
            {
                return _certificates;
            }
            set
            {
                if (value != _certificates)
                {
                    _certificates = value;
                    NotifyPropertyChanged(nameof(CertificatesFile));
                }
            }
        }

        /// <summary>
        /// Filled from npcCharacters.yaml and loaded by LoadNpcCharacters_New, both in LoadSdeAll
        /// and in the LoadAgents wrapper.
        /// </summary>
        public string AgentsFile
        {
            get
            {
                return _agents;
            }
            set
            {
                if (value != _agents)
                {
                    _agents = value;
                    NotifyPropertyChanged(nameof(AgentsFile));
                }
            }
        }

        /// <summary>
        /// Filled from npcStations.yaml and passed together with StationOpsFile to
        /// LoadStations_New, the final step of LoadUniverseSequence.
        /// </summary>
        public string StationsFile
        {
            get
            {
                return _stations;
            }
            set
            {
                if (value != _stations)
                {
                    _stations = value;
                    NotifyPropertyChanged(nameof(StationsFile));
                }
            }
        }

        /// <summary>
        /// Probed among the universe files but read only as the second argument of the stations
        /// load.
        /// </summary>
        public string StationOpsFile
        {
            get
            {
                return _stationOps;
            }
            set
            {
                if (value != _stationOps)
                {
                    _stationOps = value;
                    NotifyPropertyChanged(nameof(StationOpsFile));
                }
            }
        }

        /// <summary>
        /// ScanSdePath does not assign this. It changes only through its setter, and
        /// LoadResearchAgents takes its path as an argument.
        /// </summary>
        public string ResearchAgentsFile
        {
            get
            {
                return _rdAgents;
            }
            set
            {
                if (value != _rdAgents)
                {
                    _rdAgents = value;
                    NotifyPropertyChanged(nameof(ResearchAgentsFile));
                }
            }
        }

        /// <summary>
        /// Like ResearchAgentsFile, this is not filled by ScanSdePath. LoadNames receives its path
        /// directly from the caller.
        /// </summary>
        public string NamesFile
        {
            get
            {
                return _names;
            }
            set
            {
                if (value != _names)
                {
                    _names = value;
                    NotifyPropertyChanged(nameof(NamesFile));
                }
            }
        }
    }
