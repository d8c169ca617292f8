// Stand-in for the Unity engine (no engine here): JsonUtility, handed on to System.Text.Json (public fields only, enums as numbers).
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace UnityEngine
{
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions Options = MakeOptions();

        static JsonSerializerOptions MakeOptions()
        {
            var resolver = new DefaultJsonTypeInfoResolver();
            // Unity serializes fields, never properties.
            resolver.Modifiers.Add(info =>
            {
                if (info.Kind != JsonTypeInfoKind.Object) return;
                for (int i = info.Properties.Count - 1; i >= 0; i--)
                    if (info.Properties[i].AttributeProvider is PropertyInfo)
                        info.Properties.RemoveAt(i);
            });
            return new JsonSerializerOptions
            {
                IncludeFields = true,
                Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping,   // characters as written, as Unity does
                TypeInfoResolver = resolver,
                Converters = { new UnityString() },
            };
        }

        // Unity writes a null string as "" (so it reads back as "").
        sealed class UnityString : JsonConverter<string>
        {
            public override bool HandleNull => true;

            public override string Read(ref Utf8JsonReader reader, System.Type typeToConvert, JsonSerializerOptions options) =>
                reader.TokenType == JsonTokenType.Null ? "" : reader.GetString();

            public override void Write(Utf8JsonWriter writer, string value, JsonSerializerOptions options) =>
                writer.WriteStringValue(value ?? "");
        }

        public static string ToJson(object obj) =>
            obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), Options);

        public static T FromJson<T>(string json) =>
            string.IsNullOrEmpty(json) ? default(T) : JsonSerializer.Deserialize<T>(json, Options);
    }
}
