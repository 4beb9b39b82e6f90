namespace EvdeRen.Logic.Serialization
{
    /// <summary>
    /// Serializes and deserialized objects in JSON format
    /// </summary>
    public interface IJsonSerializer
    {
        /// <summary>
        /// Deserializes the specified json into an object
        /// </summary>
        /// <typeparam name="T">Type of object to return</typeparam>
        /// <param name="json">The json to deserialize</param>
        /// <returns>An object of specified type</returns>
        T DeserializeObject<T>(string json);

        /// <summary>
        /// Serializes into the specified object into json
        /// </summary>
        /// <param name="obj">The object to serialize</param>
        /// <returns>The json representation</returns>
        string SerializeObject(object obj);
    }
}
