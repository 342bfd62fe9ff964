/*
 * Wraps a nested type that reports, for one id, the stored-value balance, the gift part of that
 * balance and the points total.
 */
namespace FendaRo.Model.FromBody
{
  /// <summary>
  /// Only the nested type holds data, and the outer class has no members of its own.
  /// </summary>
  public  class FPosUserPost
    {
       // 储值余额，充值余额，赠送余额及积分

        public class GetPosUserPost
        {
            public long id { get; set; }
            /// <summary>
            /// 储值余额(充值余额+赠送余额)
            /// </summary>
            public decimal balance { get; set; }
            /// <summary>
            /// 赠送余额
            /// </summary>
            public decimal giftBalance { get; set; }
            //积分
            public int point { get; set; }
        }
    }
}
