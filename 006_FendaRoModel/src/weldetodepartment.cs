using System;
using SqlSugar;
namespace FendaRo.Model
{
    //部门 
    public class weldetodepartment
    {
        ///<summary>
        /// 部门Id
        /// </summary>  
        [SugarColumn(ColumnDescription = "部门Id", IsPrimaryKey = true)]
        public long id { get; set; }      
   
        ///<summary>
        /// 总店Id
        /// </summary>        
        [SugarColumn(ColumnDescription = "总店Id")] 
        public int corpId { get; set; }     
   
        ///<summary>
        /// 门店Id
        /// </summary>        
        [SugarColumn(ColumnDescription = "门店Id")] 
        public int storeId { get; set; }     
   
        ///<summary>
        /// 部门编码
        /// </summary>     
        [SugarColumn(ColumnDescription = "部门编码", Length = 32)] 
        public string number { get; set; }     
   
        ///<summary>
        /// 部门名称
        /// </summary>     
        [SugarColumn(ColumnDescription = "部门名称", Length = 50)] 
        public string name { get; set; }     
   
        ///<summary>
        /// 部门状态
        /// </summary>        
        [SugarColumn(ColumnDescription = "部门状态")]
        public int status { get; set; }     
   
        ///<summary>
        /// 是否删除
        /// </summary>        
        [SugarColumn(ColumnDescription = "是否删除")]
        public bool isDelete { get; set; }     
   
        ///<summary>
        /// 部门职能
        /// </summary>     
        [SugarColumn(ColumnDescription = "部门职能", Length = 100)] 
        public string roleIds { get; set; }      
   
        ///<summary>
        /// 创建时间
        /// </summary>        
        [SugarColumn(ColumnDescription = "创建时间")]
        public DateTime createTime { get; set; }     
   
        ///<summary>
        /// 修改人
        /// </summary>        
        [SugarColumn(ColumnDescription = "修改人" , IsNullable = true)]
        public long updateBy { get; set; }     
   
        ///<summary>
        /// 更新时间
        /// </summary>        
        [SugarColumn(ColumnDescription = "更新时间", IsNullable = true)]
        public DateTime? updateTime { get; set; }     
   
        ///<summary>
        /// 描述
        /// </summary>     
        [SugarColumn(ColumnDescription = "描述", Length = 400, IsNullable = true)]
        public string remark { get; set; }     
   
        ///<summary>
        /// 修改时间截
        /// </summary>        
        [SugarColumn(ColumnDescription = "修改时间截",IsNullable = true)]
        public long? modifyTime { get; set; }     
    
    }
}
