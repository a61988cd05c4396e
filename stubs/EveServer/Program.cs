// Stand-in for the game's servers (ESI web API, EVE SSO sign-in, image server) and for GalraTec's
// account, licence and update server. Runs them all on one port of 127.0.0.1.
//
//   mono EveServer.exe <port> [dataDir] [sdeDir] [stateDir]
//
// dataDir holds the JSON answers (data/esi/…, data/account/…, data/sso/character.json), sdeDir the
// YAML static data that is zipped at start for the update catalogue's SDE download, stateDir the
// SSO signing key (made on the first start and kept, so stored refresh tokens stay valid).
using System.Threading;

namespace EveServer;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 1 || !int.TryParse(args[0], out int port))
        {
            Console.Error.WriteLine("usage: EveServer.exe <port> [dataDir] [sdeDir] [stateDir]");
            return 2;
        }
        // The exe sits in bin/<Config>/net48 of stubs/EveServer.
        string home = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", ".."));
        string dataDir = args.Length > 1 ? args[1] : Path.Combine(home, "data");
        string sdeDir = args.Length > 2 ? args[2] : Path.Combine(home, "..", "..", "tests", "GalraTec.Tests", "Core", "Data", "sde");
        string stateDir = args.Length > 3 ? args[3] : Path.Combine(home, "state");

        using var server = new StandInServer(port, dataDir, sdeDir, stateDir);
        server.Start();
        Console.WriteLine($"EveServer listening on {server.BaseUrl}");
        Thread.Sleep(Timeout.Infinite);
        return 0;
    }
}
