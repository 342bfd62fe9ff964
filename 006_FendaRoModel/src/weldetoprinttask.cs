using SqlSugar;

namespace FendaRo.Model
{
    ///<summary>
    ///weldeto_printtask
    ///</summary>
    public class weldetoprinttask
    {
        /// <summary>
        /// 打印内容分单
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int foodPrintType { get; set; }
        /// <summary>
        /// 出单顺序
        /// </summary>
        [SugarColumn(IsIgnore = true)]
        public int foodSort { get; set; }
    }
}
