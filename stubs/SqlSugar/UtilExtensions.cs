// Stand-in for the SqlSugar ORM (not served by the package registry): a small working
// replacement written from this project's call sites, handing on to MySqlConnector.
using System;
using System.Globalization;

namespace SqlSugar.Extensions
{
    /// <summary>Lenient conversions. The errorValue argument is what comes back for null, DBNull or a value
    /// that does not convert; it is never a format.</summary>
    public static class UtilExtensions
    {
        public static string ObjToString(this object thisValue)
        {
            return ObjToString(thisValue, "");
        }

        public static string ObjToString(this object thisValue, string errorValue)
        {
            return thisValue == null || thisValue is DBNull ? errorValue : Convert.ToString(thisValue, CultureInfo.InvariantCulture);
        }

        public static int ObjToInt(this object thisValue)
        {
            return ObjToInt(thisValue, 0);
        }

        public static int ObjToInt(this object thisValue, int errorValue)
        {
            return To(thisValue, errorValue, v => Convert.ToInt32(v, CultureInfo.InvariantCulture));
        }

        public static decimal ObjToDecimal(this object thisValue)
        {
            return ObjToDecimal(thisValue, 0m);
        }

        public static decimal ObjToDecimal(this object thisValue, decimal errorValue)
        {
            return To(thisValue, errorValue, v => Convert.ToDecimal(v, CultureInfo.InvariantCulture));
        }

        /// <summary>true for true, "true"/"True", "1" and non-zero numbers; false otherwise.</summary>
        public static bool ObjToBool(this object thisValue)
        {
            if (thisValue is string s) return s.Trim() == "1" || bool.TryParse(s.Trim(), out bool b) && b;
            return To(thisValue, false, v => Convert.ToBoolean(v, CultureInfo.InvariantCulture));
        }

        private static TValue To<TValue>(object value, TValue errorValue, Func<object, TValue> convert)
        {
            if (value == null || value is DBNull) return errorValue;
            try { return convert(value is string s ? s.Trim() : value); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException) { return errorValue; }
        }
    }
}
