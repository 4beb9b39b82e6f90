// Stands for the app's backend: answers POST /v12/<Service>/<Method> with protocol-buffer bodies on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Google.ProtocolBuffers;
using Proto;

namespace EvdeRen.Backend
{
    public class Server
    {
        private const string ApiVersion = "/v12/";
        private const string CatalogueFile = "catalogue.json";

        private readonly HashSet<TcpClient> connections = new HashSet<TcpClient>();
        private readonly object sync = new object();
        private Dictionary<string, Func<byte[], IMessageLite>> routes;
        private TcpListener listener;

        /// <summary>
        /// dotnet run --project stubs/Server -- --port 5080 [--data DIR]
        /// </summary>
        public static void Main(string[] args)
        {
            int port = 5080;
            string dataDir = Path.Combine(AppContext.BaseDirectory, "data");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
                else if (args[i] == "--data")
                {
                    dataDir = args[i + 1];
                }
            }

            var server = new Server();
            server.Start(port, dataDir);
            Console.WriteLine("Serving http://127.0.0.1:{0}{1} from {2}", port, ApiVersion, Path.GetFullPath(dataDir));
            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            stop.Wait();
            server.Stop();
        }

        /// <summary>
        /// Loads the state and catalogue of the data folder (the shipped catalogue when it has none) and listens
        /// on 127.0.0.1:port.
        /// </summary>
        public void Start(int port, string dataDir)
        {
            Directory.CreateDirectory(dataDir);
            string cataloguePath = Path.Combine(dataDir, CatalogueFile);
            var catalogue = Catalogue.Load(File.Exists(cataloguePath) ? cataloguePath : Path.Combine(AppContext.BaseDirectory, CatalogueFile));
            routes = Routes(State.Load(Path.Combine(dataDir, "state.json")), catalogue);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Task.Run(Accept);
        }

        public void Stop()
        {
            listener.Stop();
            lock (sync)
            {
                foreach (TcpClient connection in connections)
                {
                    connection.Close();
                }
            }
        }

        private static Dictionary<string, Func<byte[], IMessageLite>> Routes(State state, Catalogue catalogue)
        {
            var accounts = new Accounts(state);
            var synchronizer = new Synchronizer(state);
            var reference = new CatalogueService(catalogue);
            var submissions = new Submissions(state, catalogue);
            return new Dictionary<string, Func<byte[], IMessageLite>>(StringComparer.OrdinalIgnoreCase)
            {
                ["Sync/RegisterAndroid"] = b => accounts.Register(RegisterRequest.CreateBuilder().MergeFrom(b).BuildPartial()),
                ["Sync/LoginAndroid"] = b => accounts.Login(LoginRequest.CreateBuilder().MergeFrom(b).BuildPartial()),
                ["Sync/RestorePassword"] = b => accounts.RestorePassword(RestoreRequest.CreateBuilder().MergeFrom(b).BuildPartial()),
                ["Sync/ChangeAccountInfo"] = b => accounts.ChangeAccountInfo(ChangeAccountInfoRequest.CreateBuilder().MergeFrom(b).BuildPartial()),
                ["Sync/Sync"] = b => synchronizer.Sync(SyncRequest.CreateBuilder().MergeFrom(b).BuildPartial()),
                ["Currency/Get"] = b => reference.GetRates(),
                ["RemoteConfig/GetRemoteConfigUpdates"] = b => reference.GetRemoteConfigUpdates(GetRemoteConfigRequest.CreateBuilder().MergeFrom(b).BuildPartial()),
                ["BankCenter/GetBank"] = b => reference.GetBank(GetBankRequest.CreateBuilder().MergeFrom(b).BuildPartial()),
                ["SmsPattern/SelectPatterns"] = b => reference.SelectPatterns(SelectPatternsRequest.CreateBuilder().MergeFrom(b).BuildPartial()),
                ["Cards/GetCards"] = b => reference.GetCards(CardsRequest.CreateBuilder().MergeFrom(b).BuildPartial()),
                ["SmsCenter/SendSmsToServer"] = b => submissions.SendSmsToServer(ServerSmsRequest.CreateBuilder().MergeFrom(b).BuildPartial()),
                ["EmailsCollection/Subscribe"] = b => submissions.Subscribe(SubscribeRequest.CreateBuilder().MergeFrom(b).BuildPartial()),
                ["EmailsCollection/SendAlternativePaymentInstruction"] = b => submissions.SendAlternativePaymentInstruction(SubscribeRequest.CreateBuilder().MergeFrom(b).BuildPartial()),
                ["License/Verify"] = b => Refusals.NoLicense(),
                ["License/StartTrial"] = b => Refusals.NoLicense(),
                ["License/GetLicenseInfo"] = b => Refusals.NoLicenseInfo(),
                ["License/UseShareBonus"] = b => ShareBonusResult.CreateBuilder().BuildPartial(),
                ["License/GetPrices"] = b => reference.GetPrices(),
                ["Purchase/ConfirmPurchase"] = b => Refusals.UnpaidPurchase(ConfirmPurchaseRequest.CreateBuilder().MergeFrom(b).BuildPartial().TransactionId),
                ["Purchase/ConfirmProto"] = b => Refusals.Unpaid(ConfirmRequest.CreateBuilder().MergeFrom(b).BuildPartial().TransactionId),
                ["Purchase/ConfirmApple"] = b => Refusals.Unpaid(ConfirmAppleRequest.CreateBuilder().MergeFrom(b).BuildPartial().TransactionId),
                ["Purchase/ConfirmAndroid"] = b => ConfirmAndroidResult.CreateBuilder().BuildPartial(),
                ["Purchase/GetAvailablePurchaseOffers"] = b => Refusals.NoOffers(),
                ["Gift/ApplyGift"] = b => Refusals.NoGift(),
            };
        }

        private async Task Accept()
        {
            while (true)
            {
                TcpClient connection;
                try
                {
                    connection = await listener.AcceptTcpClientAsync();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
                {
                    return;
                }

                lock (sync)
                {
                    connections.Add(connection);
                }

                _ = Task.Run(() => Serve(connection));
            }
        }

        /// <summary>
        /// HTTP/1.1, one request a connection: answers 100 Continue when asked, then 200 with the reply.
        /// </summary>
        private void Serve(TcpClient connection)
        {
            try
            {
                using (connection)
                using (var stream = new BufferedStream(connection.GetStream()))
                {
                    string requestLine;
                    while (!string.IsNullOrEmpty(requestLine = ReadLine(stream)))
                    {
                        var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        string line;
                        while (!string.IsNullOrEmpty(line = ReadLine(stream)))
                        {
                            int colon = line.IndexOf(':');
                            headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                        }

                        string value;
                        if (headers.TryGetValue("Expect", out value) && value.Equals("100-continue", StringComparison.OrdinalIgnoreCase))
                        {
                            Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                        }

                        var body = new byte[headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0];
                        stream.ReadExactly(body);
                        byte[] reply = Answer(requestLine.Split(' ')[1], body);
                        // One request a connection: a kept-alive connection would hold a pool thread while it waits.
                        Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/x-protobuf\r\nConnection: close\r\nContent-Length: "
                            + reply.Length + "\r\n\r\n"));
                        Write(stream, reply);
                        break;
                    }
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
            }
            finally
            {
                lock (sync)
                {
                    connections.Remove(connection);
                }
            }
        }

        /// <summary>
        /// The reply's message bytes; an unknown call gets an empty body.
        /// </summary>
        private byte[] Answer(string path, byte[] body)
        {
            Func<byte[], IMessageLite> route;
            if (!path.StartsWith(ApiVersion, StringComparison.Ordinal) || !routes.TryGetValue(path.Substring(ApiVersion.Length), out route))
            {
                Console.Error.WriteLine("Unknown call " + path);
                return new byte[0];
            }

            var stream = new MemoryStream();
            lock (sync)
            {
                route(body).WriteTo(stream);
            }

            return stream.ToArray();
        }

        private static string ReadLine(Stream stream)
        {
            var line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) != '\n')
            {
                if (b == -1)
                {
                    return null;
                }

                line.Append((char)b);
            }

            return line.ToString().TrimEnd('\r');
        }

        private static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }
    }
}
