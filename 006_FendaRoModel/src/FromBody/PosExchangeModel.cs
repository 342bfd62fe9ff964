/*
 * Holds one long value per POS data category for a store. The categories cover discount rules,
 * departments, food groups, foods, tags and types, integral rules, desks, feeds, tasks, system
 * users, users, user types and grades, dept rules, organizations, orders, sold-out foods, roles,
 * fees and screens. Every field is initialised to zero, so any category the sender leaves out
 * reads as 0.
 */
namespace FendaRo.Model.FromBody
{
    /// <summary>
    /// POS交换实体
    /// </summary>
    public class PosExchangeModel
    {
        /// <summary>
        /// This is an int, while every category field is a long.
        /// </summary>
        public int storeId { get; set; } = 0;
       
        public long discountRules { get; set; } = 0;
        public long department { get; set; } = 0;
        public long foodGroup { get; set; } = 0;
        public long food { get; set; } = 0;
        public long foodTag { get; set; } = 0;
        public long foodType { get; set; } = 0;
       
        public long userIntegralRules { get; set; } = 0;
        public long desk { get; set; } = 0;
        public long deskType { get; set; } = 0;

        /// <summary>
        /// Feeds and tasks each come as an item and type pair, as desks do above.
        /// </summary>
        public long feed { get; set; } = 0;
        public long feedType { get; set; } = 0;

        public long task { get; set; } = 0;
        public long taskType { get; set; } = 0;

        /// <summary>
        /// 系统用户    
        /// </summary>
        public long sysUser { get; set; } = 0;
        public long user { get; set; } = 0;
        public long userType { get; set; } = 0;
        public long userGrade { get; set; } = 0;
        public long deptRules { get; set; } = 0;
        public long organization { get; set; } = 0;
        public long order { get; set; } = 0;
        public long foodSoldout { get; set; } = 0;
        public long role { get; set; } = 0;

        /// <summary>
        /// 临时费用
        /// </summary>
        public long fee { get; set; } = 0;

        public long screen { get; set; } = 0;
    }
}
