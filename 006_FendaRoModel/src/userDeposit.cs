/*
 * Deposit figures per payment for a classId. payMentName reads column payMent, and giftAmount is
 * declared with two decimal digits. The other properties map under their own names.
 */
using SqlSugar;

namespace FendaRo.Model
{
    public class userDeposit
    {
        public long classId { get; set; }
        public int paymentId { get; set; }

        [SugarColumn(ColumnName = "payMent")]
        public string payMentName { get; set; }

        public int Count { get; set; }

        [SugarColumn(ColumnName = "Amount")]
        public decimal Amount { get; set; }

        [SugarColumn(ColumnName = "giftAmount", DecimalDigits = 2)]
        public decimal giftAmount { get; set; }
    }
}
