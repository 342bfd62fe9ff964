/*
 * Reads enum members' [Description] texts by reflection, for a single value, a member name or a
 * whole list of EnumEntity rows. Every lookup goes through Description, which falls back to the
 * member name when the attribute is missing. The public methods give empty text for values or
 * names the enum does not define.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using FendaRo.Model;

namespace FendaRo.Library
{
    /// <summary>
    /// 枚举帮助：按值或名称取 [Description] 文本，列出枚举项。
    /// </summary>
    public static class EnumHelper
    {
        /// <summary>枚举项的 [Description] 文本，没有时为项名</summary>
        private static string Description(Type type, string name)
        {
            // GetField finds the member's public static field; when it finds none, the name itself
            // is returned.
            FieldInfo field = type.GetField(name);
            var attribute = field?.GetCustomAttribute<DescriptionAttribute>();
            return attribute?.Description ?? name;
        }

        /// <summary>按值取描述；值不在枚举中时为空文本</summary>
        public static string GetDescByValue<T>(int value) where T : Enum
        {
            // When several members share a value, Enum.GetName returns one of them, and that
            // member's description is used.
            string name = Enum.GetName(typeof(T), value);
            return name == null ? "" : Description(typeof(T), name);
        }

        /// <summary>按值取显示文本（描述）</summary>
        public static string GetEnumByValue<T>(int value) where T : Enum
        {
            return GetDescByValue<T>(value);
        }

        /// <summary>按项名取描述；名称不在枚举中时为空文本</summary>
        public static string GetEnumDescriptionByKey<T>(string key) where T : Enum
        {
            // Enum.IsDefined matches the name case-sensitively, so "red" does not find a member
            // named Red.
            return Enum.IsDefined(typeof(T), key) ? Description(typeof(T), key) : "";
        }

        /// <summary>整数转枚举</summary>
        public static T ToObject<T>(int value) where T : Enum
        {
            // Any int converts, even one with no member; the result simply holds that number.
            return (T)Enum.ToObject(typeof(T), value);
        }

        /// <summary>枚举的全部项（名称、描述、值），按声明顺序</summary>
        public static List<EnumEntity> EnumToList<T>() where T : Enum
        {
            var list = new List<EnumEntity>();
            foreach (T item in Enum.GetValues(typeof(T)))
            {
                string name = item.ToString();
                // Convert.ToInt32 throws OverflowException for members of a long or uint enum
                // whose value lies beyond the int range.
                list.Add(new EnumEntity { title = name, description = Description(typeof(T), name), value = Convert.ToInt32(item) });
            }
            return list;
        }
    }
}
