using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Xunit;

namespace FennoNor.Tests
{
    /// <summary>
    /// Starts the stand-in service of stubs/Server on a free loopback port with the tests' data, and
    /// points the library's posts at it through UMKB_SERVER.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        readonly WebApplication app;

        public ServiceFixture()
        {
            app = StandIn.KnowledgeBase.Create(new[] { "--urls", "http://127.0.0.1:0", "--data", Path.Combine(AppContext.BaseDirectory, "data.json") });
            app.StartAsync().GetAwaiter().GetResult();
            Url = app.Urls.First();
            Environment.SetEnvironmentVariable("UMKB_SERVER", Url);
        }

        public string Url { get; }

        /// <summary>
        /// Runs a call with the library's posts sent to another address.
        /// </summary>
        public T At<T>(string server, Func<T> call)
        {
            Environment.SetEnvironmentVariable("UMKB_SERVER", server);
            try { return call(); }
            finally { Environment.SetEnvironmentVariable("UMKB_SERVER", Url); }
        }

        /// <summary> A loopback port where nothing listens. </summary>
        public const string Unreached = "http://127.0.0.1:9";

        public void Dispose() => app.StopAsync().GetAwaiter().GetResult();
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
