using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Android.Headless;
using EvdeRen.Backend;

namespace EvdeRen.Tests
{
    // Starts the app on the phone stand-in with a fresh (or given) data folder, and the replacement
    // server in-process on this process's loopback port, as README's two commands do.
    public sealed class AppHarness : IDisposable
    {
        // The app reads EVDEREN_SERVER once per process, so every test's server listens on one port.
        private static readonly int Port = SetServerAddress();

        private readonly Server server;

        private AppHarness(string phoneData, string serverData)
        {
            PhoneData = phoneData;
            ServerData = serverData ?? NewFolder("server");
            server = new Server();
            server.Start(Port, ServerData);
            Phone.Start(typeof(EvdeRen.Droid.CKApp).Assembly, PhoneData);
        }

        public string PhoneData { get; }

        public string ServerData { get; }

        public static AppHarness Start(string phoneData = null, string serverData = null)
        {
            return new AppHarness(phoneData ?? NewFolder("phone"), serverData);
        }

        public static string NewFolder(string kind)
        {
            var path = Path.Combine(Path.GetTempPath(), "evderen-test-" + kind + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static T Resolve<T>() where T : class
        {
            return Phone.RunOnUi(() => EvdeRen.Logic.IoCContainer.Container.Resolve<T>());
        }

        public string Run(string command)
        {
            return Phone.Execute(command);
        }

        public void Dispose()
        {
            Phone.Stop();
            server.Stop();
        }

        private static int SetServerAddress()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Environment.SetEnvironmentVariable("EVDEREN_SERVER", "127.0.0.1:" + port);
            return port;
        }
    }
}
