/*
 * Parses JSON text into plain .NET values: objects become string-keyed dictionaries, arrays become
 * lists, and scalars become string, long, double, bool or null. Deserialize parses the whole text
 * with System.Text.Json and hands the root to ToObject, which recurses through every nested
 * element before the document is released.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace FenvaDex.Union
{
    /// <summary>
    /// JSON 文本转为 Dictionary&lt;string, object&gt;, List&lt;object&gt;, string, long, double, bool 或 null
    /// </summary>
    public static class Json
    {
        public static object Deserialize(string json)
        {
            // Null text yields null without reaching the parser; malformed text makes
            // JsonDocument.Parse throw a JsonException.
            if (json == null)
            {
                return null;
            }

            using (var document = JsonDocument.Parse(json))
            {
                return ToObject(document.RootElement);
            }
        }

        private static object ToObject(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    var dictionary = new Dictionary<string, object>();
                    foreach (var property in element.EnumerateObject())
                    {
                        // The indexer is used rather than Add, so a repeated key keeps its last
                        // value instead of throwing.
                        dictionary[property.Name] = ToObject(property.Value);
                    }

                    return dictionary;
                case JsonValueKind.Array:
                    var list = new List<object>();
                    foreach (var item in element.EnumerateArray())
                    {
                        list.Add(ToObject(item));
                    }

                    return list;
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    // Integers that fit in a long stay exact, e.g. 42 gives long 42, while 4.5 or
                    // 1e30 fall through to double.
                    return element.TryGetInt64(out var number) ? number : (object) element.GetDouble();
                case JsonValueKind.True:
                case JsonValueKind.False:
                    return element.GetBoolean();
                // JSON null and any other kind map to null.
                default:
                    return null;
            }
        }
    }
}
