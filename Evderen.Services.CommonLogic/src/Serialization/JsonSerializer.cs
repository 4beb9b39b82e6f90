/*
 * Wraps Newtonsoft JsonConvert so that failures are logged through ILogger and turned into
 * fallback values instead of exceptions.
 */
using System;
using Evderen.Services.CommonLogic.Interfaces;
using Newtonsoft.Json;

namespace Evderen.Services.CommonLogic.Serialization
{
    public class JsonSerializer : IJsonSerializer
    {
        private ILogger _logger;
        public JsonSerializer(ILogger logger)
        {
            _logger = logger;
        }

        public T DeserializeObject<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch
            {
                var str = String.Format("Unable to deserialize object of type {0}", typeof(T));
                // Logs a new exception naming the target type, not the original one. Callers get
                // default(T), which is null for reference types.
                var exception = new Exception(str);
                _logger.Error("", exception);
                return default(T);
            }
        }

        public string SerializeObject(object obj)
        {
            try
            {
                return JsonConvert.SerializeObject(obj);
            }
            catch (Exception ex)
            {
                _logger.Error("", ex);
                // A failed serialization returns an empty string.
                return "";
            }
        } 
    }
}
