/*
 * Serialization contract. JsonSerializer implements it by returning fallback values instead of
 * throwing.
 */
namespace Evderen.Services.CommonLogic.Serialization
{
    public interface IJsonSerializer
    {
        T DeserializeObject<T>(string json);
        string SerializeObject(object obj);
    }
}
