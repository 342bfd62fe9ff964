/*
 * Permission settings for one role, keyed by id, in a SqlSugar table named after the class because
 * no SugarTable is given. Most members are bool switches that default to true for an instance
 * built in code. The two decimal limits, maxReduceAmount and maxDiscountValue, start at 9999999
 * and 0. The class only stores these values and checks none of them.
 */
using SqlSugar;

namespace FendaRo.Model
{
    public class sysrolepos
    {
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true)]
        public long id { get; set; }

        /// <summary>
        /// IsNullable = true only lets SqlSugar treat the column as nullable. The C# property is a
        /// plain bool and cannot hold null.
        /// </summary>
        [SugarColumn(ColumnName = "isClassOff", IsNullable = true)]
        public bool isClassOff { get; set; } = true;

        [SugarColumn(ColumnName = "isFoodRefund", IsNullable = true)]
        public bool isFoodRefund { get; set; } = true;


        [SugarColumn(ColumnName = "isFoodDiscount", IsNullable = true)]
        public bool isFoodDiscount { get; set; } = true;



        [SugarColumn(ColumnName = "isAllDiscount", IsNullable = true)]
        public bool isAllDiscount { get; set; } = true;



        [SugarColumn(ColumnName = "isPrintRepair", IsNullable = true)]
        public bool isPrintRepair { get; set; } = true;


        [SugarColumn(ColumnName = "isSysSetup", IsNullable = true)]
        public bool isSysSetup { get; set; } = true;



        [SugarColumn(ColumnName = "isFoodGift", IsNullable = true)]
        public bool isFoodGift { get; set; } = true;


        [SugarColumn(ColumnName = "isUserDeposit", IsNullable = true)]
        public bool isUserDeposit { get; set; } = true;



        /// <summary>
        /// Initializers apply only to objects created with new. A fresh instance therefore has
        /// maxReduceAmount 9999999 but maxDiscountValue 0.
        /// </summary>
        [SugarColumn(ColumnName = "maxReduceAmount", IsNullable = true)]
        public decimal maxReduceAmount { get; set; } = 9999999;


        [SugarColumn(ColumnName = "isSettlementUn", IsNullable = true)]
        public bool isSettlementUn { get; set; } = true;

        [SugarColumn(ColumnName = "isUserDepositRefund", IsNullable = true)]
        public bool isUserDepositRefund { get; set; } = true;


        [SugarColumn(ColumnName = "isClearData", IsNullable = true)]
        public bool isClearData { get; set; } = true;

        [SugarColumn(ColumnName = "maxDiscountValue", IsNullable = true)]
        public decimal maxDiscountValue { get; set; } = 0;

        [SugarColumn(ColumnName = "isAddUserInfo", IsNullable = true)]
        public bool isAddUserInfo { get; set; } = true;


        [SugarColumn(ColumnName = "isAddFoodInfo", IsNullable = true)]
        public bool isAddFoodInfo { get; set; } = true;

    }
}
