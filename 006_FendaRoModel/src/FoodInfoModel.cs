/*
 * Plain food-item record without SqlSugar attributes. It holds ids, number, name, pinYin, image, a
 * specFlag with specName, and separate posPrice and vipPrice decimals.
 */
namespace FendaRo.Model
{
    public class FoodInfoModel
    {
        public long id { get; set; }
        public long foodTypeId { get; set; }
        public string number { get; set; }
        public string name { get; set; }
        public bool specFlag { get; set; }
        public string specName { get; set; }
        public string pinYin { get; set; }
        public decimal posPrice { get; set; }
        public decimal vipPrice { get; set; }
        public string image { get; set; }
    }
}
