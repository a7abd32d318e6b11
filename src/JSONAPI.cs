/*
 * Calls a named method on an HTTP API with JSON-serialized arguments and a SHA-256 key, turning
 * the JSON reply into nested Hashtable, ArrayList and string values.
 */
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace com.ramblingwood.minecraft.jsonapi {
    class JSONAPI(string host, int port, string username, string password, string salt)
    {
        public Hashtable call(string method, ArrayList args)
        {
            // The key is lowercase hex over username, method, password and salt, joined with no
            // separator.
            var key = Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(username + method + password + salt)));
            var url = $"http://{host}:{port}/api/call?method={method}&args={Uri.EscapeDataString(JsonSerializer.Serialize(args))}&key={key}";
            // Blocks until the reply arrives; a reply that isn't a JSON object fails the cast.
            return (Hashtable)Read(JsonNode.Parse(new HttpClient().GetStringAsync(url).Result));
        }

        /// <summary>
        /// Numbers, booleans and strings all come back as strings.
        /// </summary>
        static object Read(JsonNode node) => node switch
        {
            JsonObject map => new Hashtable(map.ToDictionary(entry => entry.Key, entry => Read(entry.Value))),
            JsonArray list => new ArrayList(list.Select(Read).ToArray()),
            null => null,
            _ => node.ToString()
        };
    }
}
