// Stand-in of the Amplitude Java SDK (com/amplitude/api/Amplitude and AmplitudeClient): one client that
// is initialised, tracks the foreground and logs events and revenue; what it logs is kept in the log, nothing is sent.
using Android.Headless;
using Android.Util;

namespace JavaSides
{
    /// <summary>
    /// Answers the Java calls with one shared client from getInstance; initialize keeps the key
    /// from its second argument, and logEvent and logRevenue only log, where the real Amplitude SDK
    /// uploads them.
    /// </summary>
    internal sealed class AmplitudeClass : IJavaClass
    {
        private const string Tag = "Amplitude";
        private readonly AmplitudeClient instance = new AmplitudeClient();

        public object New(string signature, object[] args)
        {
            return new AmplitudeClient();
        }

        public object Call(object self, string name, string signature, object[] args)
        {
            var client = (AmplitudeClient)self;
            switch (name)
            {
                case "getInstance":
                    return instance;
                case "initialize":
                    client.ApiKey = (string)args[1];
                    return client;
                case "enableForegroundTracking":
                    Log.Info(Tag, "foreground tracking on");
                    return client;
                case "logEvent":
                    Log.Info(Tag, client.ApiKey == null ? "not initialised, event dropped: " + args[0] : "event " + string.Join(" ", args));
                    return null;
                case "logRevenue":
                    Log.Info(Tag, client.ApiKey == null ? "not initialised, revenue dropped" : "revenue " + string.Join(" ", args));
                    return null;
            }
            throw new Java.Lang.RuntimeException("java.lang.NoSuchMethodError: " + name + signature);
        }

        public object GetField(object self, string name)
        {
            throw new Java.Lang.RuntimeException("java.lang.NoSuchFieldError: " + name);
        }

        public void SetField(object self, string name, object value)
        {
            throw new Java.Lang.RuntimeException("java.lang.NoSuchFieldError: " + name);
        }

        private sealed class AmplitudeClient
        {
            public string ApiKey { get; set; }
        }
    }
}
