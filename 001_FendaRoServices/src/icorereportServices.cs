using System;
using System.Collections.Generic;
using FendaRo.Model;

namespace FendaRo.Services
{
    /// <summary>
    /// 报表接口
    /// </summary>
    public interface IcorereportServices
 
   {
    /// <summary>
    /// 单品查询
    /// </summary>
        List<Reportsweldetofoodordering> GetWeldetofoodorderings(ref int count, int? pageIndex, int? pageSize, DateTime? startDate, DateTime? endDate,string name, string foodType);



        /// <summary>
        /// 付款明细情况
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns>付款明细报表情况</returns>
		List<Reportsweldetofoodorderpayment> GetOrderPaymentDetail(ref int count, int? pageIndex, int? pageSize, DateTime? startDate, DateTime? endDate, int Status, int Payment);

      
		/// <summary>
		/// Takes the same arguments as GetOrderPaymentDetail but returns summed payment rows. The
		/// total count still comes back through ref count.
		/// </summary>
		List<Reportsweldetofoodorderpayment> GetOrderPaymentSum(ref int count, int? pageIndex, int? pageSize, DateTime? startDate, DateTime? endDate, int Status, int Payment);

        /// <summary>
        /// 打印查询
        /// </summary>
        List<weldetofoodorderdetail> Getweldetofoodorder(ref int count, int? pageIndex, int? pageSize, DateTime? startDate, DateTime? endDate, int type, string name, string typeName);

        /// <summary>
        /// 报表查询
        /// </summary>
        List<ReportOrderDetail> Getweldetofoodorderdetail(ref int count, int? pageIndex, int? pageSize, DateTime? startDate, DateTime? endDate, string className, int foodType, string name);

        /// <summary>
        /// 所有订单列表
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="marketId"></param>
        /// <returns></returns>
        List<Reportsweldetofoodordermaster> Getweldetofoodordermaster(ref int count, int? pageIndex, int? pageSize, DateTime? startDate, DateTime? endDate, int marketId, ref Reportsweldetofoodordermaster sumRow);

        /// <summary>
        /// 获取会员数据
        /// </summary>
        /// <param name="id"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>

        ReportUserMaster GetReportUserMaster(long id, DateTime? startDate, DateTime? endDate);


        /// <summary>
        /// 会员
        /// </summary>
        /// <param name="id"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        ReportUserBalance GetReportUserBalance(long id, DateTime? startDate, DateTime? endDate);

        /// <summary>
        /// 会员储值查询
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="txtNumber"></param>
        /// <param name="sumRow"></param>
        /// <returns></returns>
        List<ReportBalance> Getweldetouserbalance(ref int count, int pageIndex, int pageSize, DateTime startDate, DateTime endDate,string txtNumber, ref ReportBalance sumRow);

        /// <summary>
        /// 交班查询
        /// </summary>
        List<ClassDataDto> GetclassOff(ref int count, int pageIndex, int pageSize, DateTime startDate, DateTime endDate, string classnumber);
        /// <summary>
        /// Breaks down one shift by food type. It takes a long shift id and is not paged.
        /// </summary>
        List<ClassFoodType> GetClassFoodType(long classId);

    }


}
