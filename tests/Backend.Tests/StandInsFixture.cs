using System.ServiceModel;
using eBay.Services.Finding;
using StandIns;
using Xunit;

namespace Backend.Tests;

/// <summary>The stand-ins' server, on a port of the tests' own, for every test class that needs it.</summary>
public sealed class StandInsFixture : IDisposable
{
    public const int Port = 5181;
    public static readonly string Url = "http://127.0.0.1:" + Port;

    public StandInsFixture()
    {
        Server = new StandInServer(Port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "catalogue.xml"));

        // The program's settings come from the entry program's config, which in a test run is the test host's.
        sylaRix.Properties.Settings.Default["OAuthUrl"] = Url + "/oauth";
    }

    public StandInServer Server { get; }

    /// <summary>
    /// The Finding client with the program's binding and address. Under Mono, WCF reads its endpoints from
    /// the entry program's config, which in a test run is the test host's, so they are given here.
    /// </summary>
    public static FindingServicePortTypeClient FindingClient()
        => new FindingServicePortTypeClient(new BasicHttpBinding(), new EndpointAddress(Url + "/services/search/FindingService/v1"));

    public void Dispose() => Server.Dispose();
}

[CollectionDefinition("stand-ins")]
public sealed class StandInsCollection : ICollectionFixture<StandInsFixture>
{
}
