using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using DALRINOR.AzureStorage;
using Xunit;

namespace Tests.AzureStorage
{
    /// <summary>Starts azurite's blob service on 127.0.0.1:10000 unless one already answers there.</summary>
    public sealed class Azurite : IDisposable
    {
        Process _Process;

        public Azurite()
        {
            if (Answers()) return;
            var location = Path.Combine(Path.GetTempPath(), "azurite-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(location);
            _Process = Process.Start(new ProcessStartInfo("azurite-blob",
                $"--blobHost 127.0.0.1 --blobPort 10000 --location {location} --skipApiVersionCheck --loose --silent --disableTelemetry")
            { UseShellExecute = false });
            // Polls up to 100 times at 200 ms, so it waits about 20 seconds at most; it does not
            // throw if the port never opens.
            for (var i = 0; i < 100 && !Answers(); i++) Thread.Sleep(200);
        }

        static bool Answers()
        {
            try { using (var c = new TcpClient()) { c.Connect("127.0.0.1", 10000); return true; } }
            catch (SocketException) { return false; }
        }

        public AzureStorageHelper NewHelper() => new AzureStorageHelper(AzureStorageDocsHelper.ConnectionString);

        /// <summary>
        /// The key is "t" followed by the first 20 hex digits of a new GUID.
        /// </summary>
        public static string NewKey() => "t" + Guid.NewGuid().ToString("N").Substring(0, 20);

        public void Dispose()
        {
            if (_Process != null && !_Process.HasExited) _Process.Kill();
        }
    }

    [CollectionDefinition("azurite")]
    public class AzuriteCollection : ICollectionFixture<Azurite> { }
}
