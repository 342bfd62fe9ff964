/*
 * Extension helpers for JSON conversion through Json.NET, decimal arithmetic and rounding, regex
 * checks on input text, classifying scanned pay codes by prefix and length, and small stream,
 * task, list and property-copy utilities. The methods hold no state. PatternNum and PatternPayCode
 * combine other Pattern methods, and the code that RetrunMobilePayCodeType returns is what
 * RetrunMobilePayCodeTypeName maps to a display name.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace FendaRo.Library
{
    /// <summary>
    /// 扩展工具类
    /// </summary>
    public static class ThisTool
    {
        /// <summary>
        /// 实体字符串转换
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="classObject"></param>
        /// <returns></returns>
        public static string ToJsonString<T>(this T classObject) where T : class
        {
            return JsonConvert.SerializeObject(classObject);
         
        }
        /// <summary>
        /// 实体字符串转换
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="classObject"></param>
        /// <returns></returns>
        public static T JsonToEntity<T>(this string classObject) where T : class
        {
            try
            {
                // Null or empty input and any deserialization failure all return null, so callers
                // cannot tell malformed JSON from no input.
                if (string.IsNullOrEmpty(classObject))
                {
                    return null;
                }
                else
                {
                    return JsonConvert.DeserializeObject<T>(classObject);
                }
            }
            catch (System.Exception)
            {
                return null;
            }
         
        }
        /// <summary>
        /// 扩展小数类 乘法
        /// </summary>
        /// <param name="dec"></param>
        /// <param name="dec1"></param>
        /// <returns></returns>
        public static decimal Mul(this decimal dec, decimal dec1)
        {
            // Decimal multiplication throws OverflowException when the product exceeds the decimal
            // range; it does not wrap.
            return dec * dec1;
        }
        /// <summary>
        /// 扩展小数类 减法
        /// </summary>
        /// <param name="dec"></param>
        /// <param name="dec1"></param>
        /// <returns></returns>
        public static decimal Sub(this decimal dec, decimal dec1)
        {
            return dec - dec1;   
        }
        /// <summary>
        /// 英文数字建议以
        /// </summary>
        /// <param name="dec"></param>
        /// <returns></returns>
        public static bool PatternEnglishNumAndLetter(this string dec)
        {
            // Regex.IsMatch throws ArgumentNullException on null, and every pattern here needs at
            // least one character, so an empty string fails; IsValidPhoneNumber alone checks for
            // null first.
            return Regex.IsMatch(dec, "^[a-zA-Z0-9]+$");
        }
        /// <summary>
        /// 数字建议
        /// </summary>
        /// <param name="dec"></param>
        /// <returns></returns>
        public static bool PatternNum(this string dec)
        {
            // Accepts plain digit strings or anything PatternOnePointForNum accepts, so "12",
            // "12.5" and "1,234.5" all pass.
            return Regex.IsMatch(dec, "^[0-9]+$") || PatternOnePointForNum(dec);
        }    /// <summary>
             /// 数字建议
             /// </summary>
             /// <param name="dec"></param>
             /// <returns></returns>
        public static bool PatternOnlyNum(this string dec)
        {
            return Regex.IsMatch(dec, "^[0-9]+$");
        }
        /// <summary>
        /// 英文字母建议
        /// </summary>
        /// <param name="dec"></param>
        /// <returns></returns>
        public static bool PatternEnglishLetter(this string dec)
        {
            return Regex.IsMatch(dec, "^[a-zA-Z]+$");
        }
        /// <summary>
        /// 数字支持带有一个小数点
        /// </summary>
        /// <param name="dec"></param>
        /// <returns></returns>
        public static bool PatternOnePointForNum(this string dec)
        {
            // Accepted shapes are a trailing dot ("12."), a lone dot ("."), digits on both sides
            // ("12.5"), a leading dot (".5"), and comma-grouped thousands with up to three
            // decimals ("1,234.567", or plain "123"); "1234,5" matches none of them.
            return Regex.IsMatch(dec, @"^[0-9]+[\.]{1}$") || Regex.IsMatch(dec, @"^[\.]{1}$") || Regex.IsMatch(dec, @"^[0-9]+[\.]{1}[0-9]+$") || Regex.IsMatch(dec, @"^[\.]{1}[0-9]+$") || Regex.IsMatch(dec, @"^\d{1,3}(,\d{3})*(\.\d{0,3})?$");
        }
        /// <summary>
        /// 验证网址
        /// </summary>
        /// <param name="dec"></param>
        /// <returns></returns>
        public static bool PatternUrl(this string dec)
        {
            // The scheme is optional, the host needs at least one dot, and at least one more URL
            // character must follow, so "example.com" passes while "localhost" fails.
            return Regex.IsMatch(dec, @"^(?:http(s)?:\/\/)?[\w.-]+(?:\.[\w\.-]+)+[\w\-\._~:\/?#[\]@!\$&'\(\)\*\+,;=.]+$");
        }
        /// <summary>
        /// 支付宝
        /// </summary>
        /// <param name="dec"></param>
        /// <returns></returns>
        public static bool PatternAlipay(this string dec)
        {
            // A prefix of 25 to 30 followed by 14 to 22 digits, which gives 16 to 24 characters in
            // total.
            return Regex.IsMatch(dec, @"^(25|26|27|28|29|30)\d{14,22}$");
        }
        /// <summary>
        /// 银联
        /// </summary>
        /// <param name="dec"></param>
        /// <returns></returns>
        public static bool PatternUnionpay(this string dec)
        {
            // 62 followed by exactly 17 digits, so only 19-character codes pass.
            return Regex.IsMatch(dec, @"^62\d{17}$");
        }
        /// <summary>
        /// 微信
        /// </summary>
        /// <param name="dec"></param>
        /// <returns></returns>
        public static bool PatternWechat(this string dec)
        {
            // A prefix of 10 to 15 followed by 16 digits, which gives exactly 18 characters.
            return Regex.IsMatch(dec, @"^(10|11|12|13|14|15)\d{16}$");
        }
        /// <summary>
        /// 综合支付校验
        /// </summary>
        /// <param name="dec"></param>
        /// <returns></returns>
        public static bool PatternPayCode(this string dec)
        {
            return PatternWechat(dec) || PatternAlipay(dec) || PatternUnionpay(dec);
        }
        /// <summary>
        /// 扩展释放Task启动的线程
        /// </summary>
        /// <param name="task"></param>
        public static void TaskDis(this Task task)
        {
            // Returns at once; the continuation disposes the task after it finishes in any state,
            // so the task must not be used after that.
            task.ContinueWith((res) =>
            {
                res.Dispose();
            });

        }
        /// <summary>
        /// 扩展Stream字节数组
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static byte[] StreamToByte(this Stream stream)
        {
            // The stream must support seeking and Length, or these calls throw; the position is
            // rewound to the start both before and after the read.
            stream.Seek(0, SeekOrigin.Begin);
            byte[] bytes = new byte[stream.Length];
            stream.Read(bytes, 0, bytes.Length);
            stream.Seek(0, SeekOrigin.Begin);//重新设置Stream的位置
            return bytes;
        }
        /// <summary>
        /// 获取弱引用
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T GetWeakReference<T>(this object obj) where T : class
        {
            // The parameter still holds obj strongly, so Target is obj itself and the result
            // equals obj as T, which is null when obj is not a T.
            return new WeakReference(obj).Target as T;
        }
        /// <summary>
        /// 控件复制
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static System.Collections.Generic.List<Control> DeepCopyItems4Control(this System.Collections.Generic.List<Control> items)
        {
            // The new list holds the same Control instances in the same order; adding or removing
            // items changes only the copy.
            System.Collections.Generic.List<Control> itemsCopy = new System.Collections.Generic.List<Control>();
            items.ForEach(item2sItem =>
            {
                itemsCopy.Add(item2sItem);
            });
            return itemsCopy;
        }
        /// <summary>
        /// 复制
        /// </summary>
        /// <typeparam name="TParent"></typeparam>
        /// <typeparam name="TChild"></typeparam>
        /// <param name="parent"></param>
        /// <returns></returns>
        public static TChild Copy2Child<TParent, TChild>(this TParent parent) where TChild : TParent, new()
        {
            // Copies each public readable and writable property of TParent. Properties that only
            // TChild declares keep their defaults, and reference values are shared, not cloned.
            TChild child = new TChild();
            var parentType = typeof(TParent);
            var proerties = parentType.GetProperties();
            foreach (var proerty in proerties)
            {
                //过滤attribute、indexers
                if (proerty.CanRead && proerty.CanWrite)
                    proerty.SetValue(child, proerty.GetValue(parent, null), null);
            }
            return child;
        }



        public static bool Empty(this object obj)
        {
            // Only null counts as empty, so an empty string or an empty collection returns false.
            if (obj == null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 小数转整数
        /// </summary>
        /// <param name="dec"></param>
        /// <returns></returns>
        public static int ToMil(this float dec)
        {
            // Scales by 1000 and rounds to the nearest whole number. 1.5 gives 1500; a product with
            // a fraction is rounded.
            return Convert.ToInt32(dec * 1000);
        }

        /// <summary>
        /// 如果数据源顺序错乱直接排序
        /// </summary>
        /// <param name="keyValues"></param>
        /// <returns></returns>
        public static System.Collections.Generic.Dictionary<int, string> SortDic(this System.Collections.Generic.Dictionary<int, string> keyValues)
        {
            // Builds a new dictionary by adding pairs in ascending key order, so keys {3,1,2} are
            // inserted as 1,2,3; the input dictionary is left unchanged.
            return (from x in keyValues
                    orderby x.Key
                    select x).ToDictionary(pair => pair.Key, pair => pair.Value);
        }
        /// <summary>
        /// 四舍五入
        /// </summary>
        /// <param name="dec"></param>
        /// <param name="bit"></param>
        /// <returns></returns>
        public static decimal Round(this decimal dec, int bit = 2)
        {
            // Midpoints round away from zero to bit places, two by default: 2.345 becomes 2.35 and
            // -2.345 becomes -2.35, where banker's rounding would give 2.34.
            return Math.Round(dec, bit, MidpointRounding.AwayFromZero);

        }
        /// <summary>
        /// 根据条码字符串返回对应的类型
        /// </summary>
        /// <param name="strItem"></param>
        /// <returns></returns>
        public static string RetrunMobilePayCodeType(this string strItem)
        {
            // Only the prefix and length are checked, not whether the remaining characters are
            // digits as the Pattern methods require.
            if (string.IsNullOrEmpty(strItem))
            {
                return "";
            }
            if (strItem.Length >= 16)
            {
                string substring = strItem.Substring(0, 2);
                if (substring == "10" || substring == "11" || substring == "12" || substring == "13" || substring == "14" || substring == "15")
                {
                    // A 10 to 15 prefix needs exactly 18 characters; a 17-character code with such
                    // a prefix returns an empty string and never reaches the other branches.
                    if (strItem.Length == 18)
                    {
                        return "WX";
                    }
                }
                else if (substring == "25" || substring == "26" || substring == "27" || substring == "28" || substring == "29" || substring == "30")
                {
                    if (strItem.Length >= 16 && strItem.Length <= 24)
                    {
                        return "ZFB";
                    }
                }
                else if (substring == "62" || (substring == "18" && strItem.Length >= 18 && strItem.Length <= 19))
                {
                    // A 62 prefix matches at any length of 16 or more, while an 18 prefix matches
                    // only at 18 or 19 characters; for example, an 18-character code starting with
                    // 18 gives YSF.
                    return "YSF";
                }
            }
            return "";
        }/// <summary>
         /// 根据条码字符串返回对应的类型
         /// </summary>
         /// <param name="strItem"></param>
         /// <returns></returns>
        public static string RetrunMobilePayCodeTypeName(this string strItem)
        {
            if (string.IsNullOrEmpty(strItem))
            {
                return "";
            }
            // Expects the codes that RetrunMobilePayCodeType returns; any other value, including
            // lowercase forms, gives an empty string.
            if (strItem == "WX")
            {
                return "微信";
            }
            else if (strItem == "ZFB")
            {
                return "支付宝";
            }
            else if (strItem == "YSF")
            {
                return "云闪付";
            }
            return "";
        }


        /// <summary>
        /// 验证电话号码
        /// </summary>
        /// <param name="strPhone"></param>
        /// <returns></returns>
        public static bool IsValidPhoneNumber(this string strPhone)
        {
            // Eleven digits in all: a 1, then 3 to 9, then nine more, so 13000000000 passes and
            // 12000000000 fails; null and empty input return false without running the regex.
            Regex checkPhone = new Regex(@"^1[3-9]\d{9}$");

            // 检查号码是否符合手机号格式  
            return !string.IsNullOrEmpty(strPhone) && checkPhone.IsMatch(strPhone);

        }
    }


}
