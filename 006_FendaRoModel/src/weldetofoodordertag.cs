using SqlSugar;
namespace FendaRo.Model
{
	/// <summary>
	/// Tag rows for a completed order; same shape as weldetofoodorderingtag, except that detailId
	/// is not nullable here.
	/// </summary>
	public class weldetofoodordertag
	{
        [SugarColumn(ColumnName = "id", IsPrimaryKey = true, IsIdentity = true)]
        public long id { get; set; }

		[SugarColumn(ColumnName = "orderId")]
		public long orderId { get; set; }

		/// <summary>
		/// Non-nullable, unlike the ordering tag table, so order-level remarks must store a value
		/// such as 0 here.
		/// </summary>
		[SugarColumn(ColumnName = "detailId")]
		public long detailId { get; set; }

		[SugarColumn(ColumnName = "tagType", IsNullable = true)]
		public int? tagType { get; set; }

		[SugarColumn(ColumnName = "tagContent", IsNullable = true)]
		public string tagContent { get; set; }
    }
}
