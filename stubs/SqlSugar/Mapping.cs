// Stand-in for the SqlSugar ORM (not served by the package registry): a small working
// replacement written from this project's call sites, handing on to MySqlConnector.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using MySqlConnector;

namespace SqlSugar
{
    /// <summary>One mapped property: a public read/write instance property of a simple type, not IsIgnore.</summary>
    internal class ColumnInfo
    {
        public PropertyInfo Prop;
        public string Name;
        public bool IsKey, IsIdentity;
        public object Get(object entity) { return Prop.GetValue(entity); }
    }

    /// <summary>Table and columns of an entity class, read from SugarTable/SugarColumn.</summary>
    internal class EntityInfo
    {
        public string Table;
        public List<ColumnInfo> Columns;
        public List<ColumnInfo> Keys;

        public static EntityInfo Of(Type type)
        {
            var info = new EntityInfo { Table = type.GetCustomAttribute<SugarTable>()?.TableName ?? type.Name };
            info.Columns = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && Sql.IsSimple(p.PropertyType))
                .Select(p => new { p, a = p.GetCustomAttribute<SugarColumn>() })
                .Where(x => x.a == null || !x.a.IsIgnore)
                .Select(x => new ColumnInfo { Prop = x.p, Name = Sql.ColumnOf(x.p), IsKey = x.a?.IsPrimaryKey == true, IsIdentity = x.a?.IsIdentity == true })
                .ToList();
            info.Keys = info.Columns.Where(c => c.IsKey).ToList();
            return info;
        }

        public List<ColumnInfo> RequireKeys()
        {
            if (Keys.Count == 0) throw new InvalidOperationException($"{Table} has no primary key ([SugarColumn(IsPrimaryKey = true)])");
            return Keys;
        }
    }

    internal static class Sql
    {
        public static string Quote(string name) { return "`" + name.Replace("`", "``") + "`"; }

        public static string ColumnOf(MemberInfo member)
        {
            return member.GetCustomAttribute<SugarColumn>()?.ColumnName ?? member.Name;
        }

        public static bool IsSimple(Type type)
        {
            var t = Nullable.GetUnderlyingType(type) ?? type;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime) || t == typeof(Guid);
        }

        /// <summary>Turns a database value into the target type: DBNull gives null or the default, numbers convert
        /// between each other and to bool or enums, MySqlDateTime gives DateTime.</summary>
        public static object Convert(object value, Type target)
        {
            var t = Nullable.GetUnderlyingType(target) ?? target;
            if (value is MySqlDateTime mdt) value = mdt.IsValidDateTime ? (object)mdt.GetDateTime() : null;
            if (value == null || value is DBNull)
                return target.IsValueType && Nullable.GetUnderlyingType(target) == null ? Activator.CreateInstance(target) : null;
            if (t.IsInstanceOfType(value)) return value;
            if (t.IsEnum) return Enum.ToObject(t, System.Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (t == typeof(bool) && value is string s) return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (t == typeof(string)) return System.Convert.ToString(value, CultureInfo.InvariantCulture);
            if (t == typeof(Guid)) return Guid.Parse(value.ToString());
            return System.Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }

        /// <summary>Reads every row into TResult: a simple type from the first column, a constructor call when
        /// ctor is given, otherwise a new object whose settable properties are filled by column name.</summary>
        public static List<TResult> Read<TResult>(MySqlDataReader reader, ConstructorInfo ctor)
        {
            var list = new List<TResult>();
            var type = typeof(TResult);
            bool scalar = IsSimple(type);
            var props = new PropertyInfo[reader.FieldCount];
            if (!scalar && ctor == null)
                for (int i = 0; i < props.Length; i++)
                {
                    var p = type.GetProperty(reader.GetName(i), BindingFlags.Public | BindingFlags.Instance);
                    props[i] = p != null && p.CanWrite && p.GetIndexParameters().Length == 0 ? p : null;
                }
            var ctorTypes = ctor?.GetParameters().Select(p => p.ParameterType).ToArray();
            while (reader.Read())
            {
                if (scalar) { list.Add((TResult)Convert(reader.GetValue(0), type)); continue; }
                if (ctor != null)
                {
                    list.Add((TResult)ctor.Invoke(ctorTypes.Select((t, i) => Convert(reader.GetValue(i), t)).ToArray()));
                    continue;
                }
                var item = Activator.CreateInstance(type);
                for (int i = 0; i < props.Length; i++)
                    if (props[i] != null) props[i].SetValue(item, Convert(reader.GetValue(i), props[i].PropertyType));
                list.Add((TResult)item);
            }
            return list;
        }
    }

    /// <summary>Entity-level statements: insert, update and delete by primary key, key lookups.</summary>
    internal static class Crud
    {
        private static string KeyWhere(EntityInfo info, SqlTranslator tr, object entity)
        {
            return string.Join(" AND ", info.RequireKeys().Select(k => $"{Sql.Quote(k.Name)} = {tr.Param(k.Get(entity))}"));
        }

        /// <summary>One INSERT for all entities; identity columns are left to the database.</summary>
        public static int Insert<T>(AdoProvider ado, IList<T> entities, out long identity)
        {
            identity = 0;
            if (entities.Count == 0) return 0;
            var info = EntityInfo.Of(typeof(T));
            var cols = info.Columns.Where(c => !c.IsIdentity).ToList();
            var tr = new SqlTranslator();
            var rows = entities.Select(e => "(" + string.Join(", ", cols.Select(c => tr.Param(c.Get(e)))) + ")").ToList();
            string sql = $"INSERT INTO {Sql.Quote(info.Table)} ({string.Join(", ", cols.Select(c => Sql.Quote(c.Name)))}) VALUES {string.Join(", ", rows)}";
            long id = 0;
            int n = ado.Run(sql, tr.Pars, cmd => { int r = cmd.ExecuteNonQuery(); id = cmd.LastInsertedId; return r; });
            identity = id;
            return n;
        }

        /// <summary>Writes every non-key, non-identity column of the entity to the row with its primary key.</summary>
        public static int UpdateByKey<T>(AdoProvider ado, T entity)
        {
            var info = EntityInfo.Of(typeof(T));
            var tr = new SqlTranslator();
            var set = info.Columns.Where(c => !c.IsKey && !c.IsIdentity).Select(c => $"{Sql.Quote(c.Name)} = {tr.Param(c.Get(entity))}").ToList();
            string where = KeyWhere(info, tr, entity);
            if (set.Count == 0) return 0;
            return ado.Execute($"UPDATE {Sql.Quote(info.Table)} SET {string.Join(", ", set)} WHERE {where}", tr.Pars);
        }

        public static int DeleteByKey<T>(AdoProvider ado, T entity)
        {
            var info = EntityInfo.Of(typeof(T));
            var tr = new SqlTranslator();
            return ado.Execute($"DELETE FROM {Sql.Quote(info.Table)} WHERE {KeyWhere(info, tr, entity)}", tr.Pars);
        }

        public static bool Exists<T>(AdoProvider ado, T entity)
        {
            var info = EntityInfo.Of(typeof(T));
            var tr = new SqlTranslator();
            string sql = $"SELECT 1 FROM {Sql.Quote(info.Table)} WHERE {KeyWhere(info, tr, entity)} LIMIT 1";
            return ado.Run(sql, tr.Pars, cmd => cmd.ExecuteScalar() != null);
        }

        /// <summary>Updates the entity when a row with its primary key exists, otherwise inserts it.</summary>
        public static int InsertOrUpdate<T>(AdoProvider ado, T entity)
        {
            return Exists(ado, entity) ? UpdateByKey(ado, entity) : Insert(ado, new[] { entity }, out _);
        }
    }
}
