/*
 * Builds the text to be signed from the public properties declared on T, as key=value pairs in
 * ordinal name order.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace FendaRo.Library
{
    /// <summary>
    /// 实体转待签名的键值串：属性按名称排序，key=value 以 &amp; 连接，空值跳过，非文本值以 JSON 表示。
    /// </summary>
    public static class PackReflectionEntity<T>
    {
        public static string GetEntityToString(T entity)
        {
            // Ordinal order puts upper case before lower case, so a property "Z" comes before "a".
            // Values that are null or whose ToString is empty are dropped, and a bool becomes true
            // in its JSON form.
            var pairs = typeof(T).GetProperties()
                .OrderBy(p => p.Name, StringComparer.Ordinal)
                .Select(p => new { p.Name, Value = p.GetValue(entity) })
                .Where(p => p.Value != null && p.Value.ToString() != "")
                .Select(p => p.Name + "=" + (p.Value is string text ? text : JsonConvert.SerializeObject(p.Value)));
            return string.Join("&", pairs);
        }
    }
}
