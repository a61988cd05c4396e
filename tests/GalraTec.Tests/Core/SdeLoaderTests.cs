/*
 * Imports a small static-data folder, found under the test output's Core/Data/sde path, through
 * SdeLoader, then reads items, materials, map and stations back through ItemTypeCache,
 * TypeMaterialCache and state.DB. TestCoreState points SdeLoader at its own database, so the state
 * is made before any loader runs, and each load is awaited before the next starts.
 */
using System;
using System.Threading.Tasks;
using GalraTec.Core;
using GalraTec.Core.Cache;
using GalraTec.Core.Sde;
using Xunit;

namespace GalraTec.Tests.Core;

[Collection("CoreState")]
public class SdeLoaderTests
{
    [Fact]
    public async Task StaticDataFolderIsImportedAndReadBackThroughTheCaches()
    {
        var state = new TestCoreState();
        state.Business = new BusinessLogic(null, state.DataFolder);
        string dir = AppDomain.CurrentDomain.BaseDirectory + "/Core/Data/sde/";

        // In the order the setup wizard's import needs them: items, then the map, then stations.
        await SdeLoader.LoadCategories(dir + "categories.yaml");
        await SdeLoader.LoadGroups(dir + "groups.yaml");
        await SdeLoader.LoadMarketGroups_New(dir + "marketGroups.yaml");
        await SdeLoader.LoadTypes(dir + "types.yaml");
        await SdeLoader.LoadTypeMaterials(dir + "typeMaterials.yaml");
        await SdeLoader.LoadIndustryBlueprints(dir + "blueprints.yaml");
        await SdeLoader.LoadRegions_New(dir + "mapRegions.yaml");
        await SdeLoader.LoadConstellations_New(dir + "mapConstellations.yaml");
        await SdeLoader.LoadSystems_New(dir + "mapSolarSystems.yaml");
        await SdeLoader.LoadPlanets_New(dir + "mapPlanets.yaml");
        await SdeLoader.LoadMoons_New(dir + "mapMoons.yaml");
        await SdeLoader.LoadNpcCorps_New(dir + "npcCorporations.yaml");
        await SdeLoader.LoadStations_New(dir + "npcStations.yaml", dir + "stationOperations.yaml");

        // Rifter is found by name, and its ID, 587, then keys the materials read below; type 34
        // must be marked published.
        var rifter = ItemTypeCache.Get.LookupTypeName("Rifter");
        Assert.Equal(587, rifter.TypeId);
        Assert.True(ItemTypeCache.Get.IsPublished(34));

        var materials = TypeMaterialCache.Get.GetMaterials(587);
        Assert.Equal(32000, materials[34]);
        Assert.Equal(6000, materials[35]);

        // Jita's ID, 30000142, is also the system the station must point back to, which ties the
        // stations loaded last to the systems loaded before them.
        var jita = state.DB.GetSystem(30000142);
        Assert.Equal("Jita", jita.Name);
        Assert.Equal(20000020, jita.ConstellationId);
        var station = state.DB.GetStation(60003760);
        Assert.Equal(30000142, station.SystemId);
        Assert.EndsWith("Caldari Navy Assembly Plant", station.Name);
    }
}
