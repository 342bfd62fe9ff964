namespace FendaRo.Model
{
    /// <summary>
    /// Filter for a dish lookup by dish type id and name.
    /// </summary>
    public class FoodReqModel
    {
        /// <summary>
        /// 菜品类型ID
        /// </summary>
        public long foodTypeId { get; set; }
        /// <summary>
        /// 菜名名字
        /// </summary>
        public string name { get; set; }
        
    }
}
