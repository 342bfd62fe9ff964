using SqlSugar;
namespace FendaRo.Model
{
    ///<summary>
    ///桌台更新标记表
    ///</summary>
	public class weldetofooddesktag
	{
		/// <summary>
		/// 餐桌id
		/// </summary>
		[SugarColumn(ColumnName = "deskId", IsPrimaryKey = true)]
		public long deskId { get; set; }

		/// <summary>
		/// 修改时间
		/// </summary>
		[SugarColumn(ColumnName = "modifyTime")]
		public long modifyTime { get; set; }
	}
}
