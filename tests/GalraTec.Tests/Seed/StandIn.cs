using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using EveServer;

namespace GalraTec.Tests.Seed;

/// <summary>
/// Starts the stand-in servers (stubs/EveServer) on a free port of 127.0.0.1, with the repository's
/// data and static data and the state folder of stubs/EveServer/run.sh, so that it signs with the
/// same key and the tokens of a seeded data folder stay valid under run.sh.
/// </summary>
static class StandIn
{
    internal static string RepoRoot
    {
        get
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "GalraTec.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }
    }

    internal static StandInServer Start()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        var server = new StandInServer(port, Path.Combine(RepoRoot, "stubs", "EveServer", "data"),
            Path.Combine(RepoRoot, "tests", "GalraTec.Tests", "Core", "Data", "sde"), Path.Combine(RepoRoot, "stubs", "EveServer", "state"));
        server.Start();
        return server;
    }
}
