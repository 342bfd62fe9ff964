/*
 * Holds one discount as a type code, an amount and a description, set together by the constructor
 * and still writable afterwards.
 */
namespace FendaRo.Model
{
    public class DicountInfo
    {
        public int Type { get; set; }
        /// <summary>
        /// 数额(如减20元或送10%比例)
        /// </summary>
        public decimal Value { get; set; }

        public string Desc { get; set; }

        public DicountInfo(int type, decimal value, string desc)
        {
            this.Type = type;
            this.Value = value;
            this.Desc = desc;
        }

    }
}
