/*
 * Runs the static-data loaders concurrently, three rounds over one database, then checks that a
 * type, a material amount, a system and a station read back with the same values a single
 * sequential import gives. Within a round every loader and the map chain are started together and
 * awaited with Task.WhenAll, so the next round starts only after all writes of the previous one
 * have finished. The CoreState collection keeps other tests from repointing SdeLoader's static
 * connection string while these loads run.
 */
using System;
using System.Threading.Tasks;
using GalraTec.Core;
using GalraTec.Core.Cache;
using GalraTec.Core.Sde;
using GalraTec.Tests.Core;
using Xunit;

namespace GalraTec.Tests.Database;

[Collection("CoreState")]
public class ConcurrentImportTests
{
    [Fact]
    public async Task SetupWizardLoadersWriteSideBySide()
    {
        var state = new TestCoreState();
        state.Business = new BusinessLogic(null, state.DataFolder);
        string dir = AppDomain.CurrentDomain.BaseDirectory + "/Core/Data/sde/";

        // As the setup wizard's LoadSdeAll starts them: all at once, each on its own connection; only
        // the map data keeps an order. It runs three times over one database, as a new static data
        // version is imported over the old, each time with the loaders overlapping another way.
        for (int version = 0; version < 3; version++)
            await Task.WhenAll([
                LoadMapData(),
                SdeLoader.LoadIconIDs(dir + "icons.yaml"),
                SdeLoader.LoadCategories(dir + "categories.yaml"),
                SdeLoader.LoadGroups(dir + "groups.yaml"),
                SdeLoader.LoadRaces_New(dir + "races.yaml"),
                SdeLoader.LoadBloodlines_New(dir + "bloodlines.yaml"),
                SdeLoader.LoadTypes(dir + "types.yaml"),
                SdeLoader.LoadTypeTraits(dir + "typeBonus.yaml"),
                SdeLoader.LoadMasteries(dir + "masteries.yaml"),
                SdeLoader.LoadMarketGroups_New(dir + "marketGroups.yaml"),
                SdeLoader.LoadFactions_New(dir + "factions.yaml"),
                SdeLoader.LoadTypeMaterials(dir + "typeMaterials.yaml"),
                SdeLoader.LoadIndustryBlueprints(dir + "blueprints.yaml"),
                SdeLoader.LoadDogmaAttributes_New(dir + "dogmaAttributes.yaml"),
                SdeLoader.LoadDogmaEffects_New(dir + "dogmaEffects.yaml"),
                SdeLoader.LoadTypeDogma_New(dir + "typeDogma.yaml"),
                SdeLoader.LoadMetaGroups_New(dir + "metaGroups.yaml"),
                SdeLoader.LoadCertificates_New(dir + "certificates.yaml"),
                SdeLoader.LoadNpcCharacters_New(dir + "npcCharacters.yaml")]);

        // Called afresh in each round's list. Its first four loaders overlap, and the rest run one
        // at a time in the order written.
        async Task LoadMapData()
        {
            await Task.WhenAll([SdeLoader.LoadRegions_New(dir + "mapRegions.yaml"), SdeLoader.LoadConstellations_New(dir + "mapConstellations.yaml"),
                SdeLoader.LoadSystems_New(dir + "mapSolarSystems.yaml"), SdeLoader.LoadNpcCorps_New(dir + "npcCorporations.yaml")]);
            // Starts only once regions, constellations, systems and NPC corporations have all
            // finished.
            await SdeLoader.LoadStars_New(dir + "mapStars.yaml");
            await SdeLoader.LoadPlanets_New(dir + "mapPlanets.yaml");
            await SdeLoader.LoadMoons_New(dir + "mapMoons.yaml");
            await SdeLoader.LoadBelts_New(dir + "mapAsteroidBelts.yaml");
            // Stations come last, read together with the station operations file, after every
            // other map loader has finished.
            await SdeLoader.LoadStations_New(dir + "npcStations.yaml", dir + "stationOperations.yaml");
        }

        // Checked once, after all three rounds: the rows left by overlapping re-imports must read
        // back exactly as after the one sequential import.
        Assert.Equal(587, ItemTypeCache.Get.LookupTypeName("Rifter").TypeId);
        Assert.Equal(32000, TypeMaterialCache.Get.GetMaterials(587)[34]);
        Assert.Equal("Jita", state.DB.GetSystem(30000142).Name);
        Assert.Equal("Jita IV - Moon 4 - Caldari Navy Assembly Plant", state.DB.GetStation(60003760).Name);
    }
}
