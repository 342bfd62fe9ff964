// Stand-in for the SqlSugar ORM (not served by the package registry): a small working
// replacement written from this project's call sites, handing on to MySqlConnector.
using System;

namespace SqlSugar
{
    /// <summary>Maps an entity class to a table; without it the table is the class name.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class SugarTable : Attribute
    {
        public SugarTable(string tableName) { TableName = tableName; }
        public string TableName { get; set; }
        public string TableDescription { get; set; }
    }

    /// <summary>Column mapping of an entity property; without ColumnName the column is the property name.</summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class SugarColumn : Attribute
    {
        public string ColumnName { get; set; }
        public bool IsIgnore { get; set; }
        public bool IsPrimaryKey { get; set; }
        public bool IsIdentity { get; set; }
        public bool IsNullable { get; set; }
        public string ColumnDescription { get; set; }
        public string ColumnDataType { get; set; }
        public int Length { get; set; }
        public int DecimalDigits { get; set; }
        public string SerializeDateTimeFormat { get; set; }
    }

    /// <summary>Marks the field a split table is chosen by; no table here is split, so it only marks.</summary>
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    public class SplitFieldAttribute : Attribute
    {
    }
}
