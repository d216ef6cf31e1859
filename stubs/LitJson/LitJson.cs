// Stand-in for LitJson (JsonMapper.ToObject, JsonMapper.ToJson, JsonData): the parsing and writing are handed on to System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace LitJson
{
    public static class JsonMapper
    {
        public static JsonData ToObject(string json)
        {
            var options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
            return new JsonData(JsonNode.Parse(json, null, options));
        }

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj);
        }
    }

    public class JsonData
    {
        readonly JsonNode node;

        internal JsonData(JsonNode node)
        {
            this.node = node;
        }

        public JsonData this[string key]
        {
            get
            {
                JsonObject o = node.AsObject();
                if (!o.ContainsKey(key)) throw new KeyNotFoundException("The given key '" + key + "' was not present in the JsonData.");
                return new JsonData(o[key]);
            }
        }

        public JsonData this[int index]
        {
            get { return new JsonData(node.AsArray()[index]); }
        }

        public int Count
        {
            get { return node is JsonArray a ? a.Count : node.AsObject().Count; }
        }

        /// <summary>A string's value without quotes, a number's digits, the JSON text of anything else.</summary>
        public override string ToString()
        {
            // An object or array gives its JSON text in this stub, whereas LitJson gives a fixed
            // "JsonData object" or "JsonData array".
            if (node is JsonValue v && v.TryGetValue(out string s)) return s;
            return node.ToJsonString();
        }
    }
}
