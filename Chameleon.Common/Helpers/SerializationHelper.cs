using Newtonsoft.Json;

namespace Chameleon.Common.Helpers
{
    /// <summary>
    ///     JSON with type names where the declared type is not the value's own, so elements keep
    ///     their types.
    /// </summary>
    public static class SerializationHelper
    {
        private static readonly JsonSerializerSettings _settings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto
        };

        public static string BasicSerialize<T>(T value)
        {
            return JsonConvert.SerializeObject(value, _settings);
        }

        public static T BasicDeserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, _settings);
        }
    }
}
