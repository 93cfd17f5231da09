/*
 * Reads and writes objects as JSON on streams with Newtonsoft.Json's default serializer settings.
 * Disposing the reader or writer also closes the stream passed in, so the caller can't use that
 * stream afterwards.
 */
using System.IO;
using Newtonsoft.Json;
using VelvaDex.Haxe.Settings;

namespace VelvaDex.Haxe.Serializers
{
    public class JsonObjectSerializer : IObjectSerializer
    {
        public T Read<T>(Stream stream)
        {
            using (var sr = new StreamReader(stream))
            using (var reader = new JsonTextReader(sr))
            {
                var serializer = JsonSerializer.CreateDefault();
                return serializer.Deserialize<T>(reader);  
            } 
        }

        public void Write<T>(Stream stream, T value)
        {
            using (var sr = new StreamWriter(stream))
            {
                var serializer = JsonSerializer.CreateDefault();
                serializer.Serialize(sr, value);
            } 
        }
    }
}
