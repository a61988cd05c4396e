using System.Buffers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace GalraTec.Core.Server;

/// <summary>
/// Reads JSON strings whose escapes the default reader refuses (such as "\u00e9" pairs that spell
/// UTF-8 bytes, or lone surrogates): the raw text is unescaped by hand, each \uXXXX below 0x100
/// taken as one byte, and the bytes decoded as UTF-8. Strings the reader accepts are read as usual.
/// </summary>
internal class StringConverterForUtf8EscapedCharValues(Logger logger) : JsonConverter<string>
{
    private readonly Logger _logger = logger;

    public override string Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Null)
        {
            return null;
        }

        string raw = Encoding.UTF8.GetString(reader.HasValueSequence ? reader.ValueSequence.ToArray() : reader.ValueSpan.ToArray());
        if (raw.IndexOf('\\') < 0)
        {
            return reader.GetString();
        }

        List<byte> bytes = [];
        for (int i = 0; i < raw.Length; i++)
        {
            char c = raw[i];
            if (c != '\\' || i + 1 >= raw.Length)
            {
                bytes.AddRange(Encoding.UTF8.GetBytes(c.ToString()));
                continue;
            }

            char e = raw[++i];
            switch (e)
            {
                case 'u' when i + 4 < raw.Length:
                    int code = Convert.ToInt32(raw.Substring(i + 1, 4), 16);
                    i += 4;
                    if (code < 0x100)
                        bytes.Add((byte)code);
                    else
                        bytes.AddRange(Encoding.UTF8.GetBytes(((char)code).ToString()));
                    break;
                case 'n': bytes.Add((byte)'\n'); break;
                case 'r': bytes.Add((byte)'\r'); break;
                case 't': bytes.Add((byte)'\t'); break;
                case 'b': bytes.Add((byte)'\b'); break;
                case 'f': bytes.Add((byte)'\f'); break;
                default: bytes.AddRange(Encoding.UTF8.GetBytes(e.ToString())); break;
            }
        }

        string value = Encoding.UTF8.GetString(bytes.ToArray());
        _logger?.Debug("Read JSON string with escaped UTF-8 bytes", new { raw, value });
        return value;
    }

    public override void Write(Utf8JsonWriter writer, string value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(value);
    }
}
