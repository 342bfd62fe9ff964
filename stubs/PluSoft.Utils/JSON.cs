// Stand-in for the PluSoft.Utils JSON helper (not served by the package registry): written from
// its callers in 005 SxfPay, handing the parsing on to Newtonsoft.Json.
using System.Collections;
using Newtonsoft.Json.Linq;

namespace PluSoft.Utils
{
    public static class JSON
    {
        /// <summary>Parses JSON text: objects become Hashtable, arrays ArrayList, values their CLR value.</summary>
        public static object Decode(string json)
        {
            return ToObject(JToken.Parse(json));
        }

        private static object ToObject(JToken token)
        {
            switch (token)
            {
                case JObject obj:
                    var table = new Hashtable();
                    foreach (var p in obj.Properties()) table[p.Name] = ToObject(p.Value);
                    return table;
                case JArray array:
                    var list = new ArrayList();
                    foreach (var item in array) list.Add(ToObject(item));
                    return list;
                default:
                    return ((JValue)token).Value;
            }
        }
    }
}
