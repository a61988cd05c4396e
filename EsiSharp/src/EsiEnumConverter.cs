using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace EsiSharp;

/// <summary>
/// Reads ESI's enum strings ("in_progress", "CorpSAG1", "reprocessing-plant") into the enums by
/// member name, ignoring case, underscores and dashes, or by an [EnumMember] value where the names
/// differ. Numbers are read as the value itself. A string no member matches reads as the enum's
/// default, so a value ESI adds later does not fail the whole answer. Written as the member name.
/// </summary>
sealed class EsiEnumConverter : JsonConverterFactory
{
    public override bool CanConvert(Type typeToConvert) => typeToConvert.IsEnum;

    public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options) =>
        (JsonConverter)Activator.CreateInstance(typeof(EnumConverter<>).MakeGenericType(typeToConvert));

    private static string Normalize(string s) => s.Replace("_", string.Empty).Replace("-", string.Empty).Replace(" ", string.Empty).ToLowerInvariant();

    private sealed class EnumConverter<T> : JsonConverter<T> where T : struct, Enum
    {
        private readonly Dictionary<string, T> _values = [];

        public EnumConverter()
        {
            // [EnumMember] values are taken first, so they win over a member name that normalises
            // to the same text.
            var fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (FieldInfo field in fields)
            {
                string value = field.GetCustomAttribute<EnumMemberAttribute>()?.Value;
                if (value != null)
                    _values[value] = (T)field.GetValue(null);
            }
            foreach (FieldInfo field in fields)
            {
                string key = Normalize(field.Name);
                if (!_values.ContainsKey(key))
                    _values[key] = (T)field.GetValue(null);
            }
        }

        public override T Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            if (reader.TokenType == JsonTokenType.Number)
                return (T)Enum.ToObject(typeof(T), reader.GetInt64());
            string text = reader.GetString() ?? string.Empty;
            if (_values.TryGetValue(text, out T value) || _values.TryGetValue(Normalize(text), out value))
                return value;
            return default;
        }

        public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options) => writer.WriteStringValue(value.ToString());
    }
}
