namespace FendaRo.Model
{
    /// <summary>
    /// Request to open a table; memberId stays 0 when no member is attached.
    /// </summary>
    public class DeskOpenRequestModel
    {
        /// <summary>
        /// 桌台ID
        /// </summary>
        public long deskId { get; set; }
        /// <summary>
        /// 客位数
        /// </summary>
        public int person { get; set; }
        /// <summary>
        /// 会员ID
        /// </summary>
        public long memberId { get; set; } = 0;
    }
}
