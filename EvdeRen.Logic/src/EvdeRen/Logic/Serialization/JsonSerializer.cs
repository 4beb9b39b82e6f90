/*
 * Wraps Json.NET so that failures are logged and never thrown: a failed deserialize gives
 * default(T) and a failed serialize gives an empty string.
 */
using System;
using EvdeRen.Data.Common;

namespace EvdeRen.Logic.Serialization
{
    public class JsonSerializer : IJsonSerializer
    {
        ILogger _logger;

        public JsonSerializer(ILogger logger)
        {
            _logger = logger;
        }

        public T DeserializeObject<T>(string json)
        {
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);
            }
            catch {
                var message = string.Format("Unable to deserialize object of type {0}", typeof(T));
                var x = new Exception(message);
                _logger.Report(x, string.Empty);
                return default(T);
            }
        }

        public string SerializeObject(object obj)
        {
            try
            {
                return Newtonsoft.Json.JsonConvert.SerializeObject(obj);
            }
            catch (Exception x)
            {
                // Here the real exception is logged before returning an empty string.
                _logger.Report(x, string.Empty);
                return string.Empty;
            }
        }

    }
}
