/*
 * Checks the program's local SQL Server Compact database through BusinessLogic's setup and the
 * state's DB: a new file gets its tables and current version, and a second start over the same
 * folder leaves it unchanged; purging one of two characters renumbers the other; and locations are
 * stored and read back by their own keys. Each test builds a TestCoreState over a new temporary
 * folder and then constructs BusinessLogic there before using state.DB. The shared CoreState
 * collection keeps xUnit from running these tests alongside the others that set the same static
 * state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlServerCe;
using GalraTec.Core;
using GalraTec.Core.Models;
using EsiSharp;
using Xunit;

namespace GalraTec.Tests.Core;

[Collection("CoreState")]
public class DatabaseTests
{
    /// <summary>
    /// Opens its own connection, reads every table name from INFORMATION_SCHEMA.TABLES and sorts
    /// the list, so lists taken before and after a restart compare element by element.
    /// </summary>
    private static List<string> Tables(string connectionString)
    {
        using var conn = new SqlCeConnection(connectionString);
        conn.Open();
        var cmd = conn.CreateCommand();
        cmd.CommandText = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES";
        var tables = new List<string>();
        using var reader = cmd.ExecuteReader();
        while (reader.Read())
            tables.Add(reader.GetString(0));
        tables.Sort();
        return tables;
    }

    [Fact]
    public void NewDatabaseIsCreatedThenFoundCurrent()
    {
        var state = new TestCoreState();

        // This first BusinessLogic over the empty folder is what the test expects to create the
        // database file.
        _ = new BusinessLogic(null, state.DataFolder);

        // FreshDatabase tells creation from reopening: it must be true after the first start and
        // false after the second.
        Assert.True(state.FreshDatabase);
        Assert.Equal(GalraTecVersion.Current, state.DB.GetEntityVersion(GuruVersionType.DbVersion));
        var tables = Tables(state.DB.ConnectionString);
        // A few of each setup step, and the tables that are read and written without a
        // CREATE of their own before.
        foreach (var table in new[] { "VersionInfo", "Types", "Groups", "Regions", "Stations", "MarketOrders", "TaggedTypes",
                     "ProdLedgerTasks", "AccountBalance", "MarketStatistics", "UniqueNames", "IndustryBlacklist", "IndustryFavorites", "IndustryProducts" })
            Assert.Contains(table, tables);

        // Second start on the same folder: the file is found, nothing is lost or added.
        _ = new BusinessLogic(null, state.DataFolder);

        Assert.False(state.FreshDatabase);
        Assert.Equal(GalraTecVersion.Current, state.DB.GetEntityVersion(GuruVersionType.DbVersion));
        // Same sorted list as before: a reopen that created or dropped any table would differ
        // here.
        Assert.Equal(tables, Tables(state.DB.ConnectionString));
    }

    [Fact]
    public void PurgedCharacterLeavesTheOtherRenumbered()
    {
        var state = new TestCoreState();
        _ = new BusinessLogic(null, state.DataFolder);
        var db = state.DB;
        db.StoreNewUserCharacter(new SsoTokenData { CharacterOwnerHash = "hash-1", CharacterID = 1, CharacterName = "First", RefreshToken = "r1", Scopes = ["publicData"] });
        db.StoreNewUserCharacter(new SsoTokenData { CharacterOwnerHash = "hash-2", CharacterID = 2, CharacterName = "Second", RefreshToken = "r2", Scopes = ["publicData"] });

        // Purges the character stored first; the one left must then sit at display order 0, so the
        // purge closes the gap in the ordering.
        db.PurgeUserCharacter(db.GetUserCharacters().Single(c => c.CharacterId == 1));

        var left = Assert.Single(db.GetUserCharacters());
        Assert.Equal(2, left.CharacterId);
        Assert.Equal(0, left.DisplayOrder);
    }

    [Fact]
    public void LocationBetweenTwoStoredOnesIsFoundAndStoredUnderItsOwnKey()
    {
        var state = new TestCoreState();
        _ = new BusinessLogic(null, state.DataFolder);
        var db = state.DB;
        // These two IDs, 60003760 and 60008494, bracket 60005686, which is stored later.
        db.StoreLocationModel(new LocationModel(60003760, "Jita IV - Moon 4 - Caldari Navy Assembly Plant", LocationModelType.Station, 30000142));
        db.StoreLocationModel(new LocationModel(60008494, "Amarr VIII (Oris) - Emperor Family Academy", LocationModelType.Station, 30002187));

        // Hek's station sorts between the two.
        Assert.Null(db.GetLocation(60005686));
        // Storing the in-between key must add its own row and not take over a neighbour's: each of
        // the three reads below must still return its own name.
        db.StoreLocationModel(new LocationModel(60005686, "Hek VIII - Moon 12 - Boundless Creation Factory", LocationModelType.Station, 30002053));

        Assert.Equal("Hek VIII - Moon 12 - Boundless Creation Factory", db.GetLocation(60005686).Name);
        Assert.Equal("Jita IV - Moon 4 - Caldari Navy Assembly Plant", db.GetLocation(60003760).Name);
        Assert.Equal("Amarr VIII (Oris) - Emperor Family Academy", db.GetLocation(60008494).Name);
    }
}
