using FendaRo.Model;
using FendaRo.Model.UI;
using FendaRo.Repository;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.Services.Services.Report
{
    /// <summary>
    /// Reports paid dish order lines, joining each order to its class, store, table, optional
    /// member and detail rows.
    /// </summary>
    public class corereportServices : Repository<Model.Reportsweldetofoodordering>, IcorereportServices
    {
        /// <summary>
        /// 订餐统计
        /// </summary>
        /// <param name="count"></param>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="className"></param>
        /// <param name="foodType"> 订餐类型（0:全部、1: 预定、2: 在线支付、3 : 购买消费卷、 4.刷卡消费卷、 5.储值）</param>
        /// <param name="name"></param>
        public List<ReportOrderDetail> Getweldetofoodorderdetail(ref int count, int? pageIndex, int? pageSize, DateTime? startDate, DateTime? endDate, string className, int foodType, string name)
        {
            // Filter over the six joined tables, in the same alias order as the joins below: a
            // master, c class, s store, fd table, u member, d detail.
            var where =  Expressionable.Create<weldetofoodordermaster, weldetofoodorderclass, weldetostore, weldetofooddesk, weldetouser, weldetofoodorderdetail>();
            where = where.And((a, c, s, fd, u, d) => a.payStatus ==1 && d.dataType != -1);

            // Both date bounds are inclusive; a null bound leaves that side open.
            if (startDate.HasValue) where = where.And((a, c, s, fd, u, d) => a.orderDate >= startDate);
            if (endDate.HasValue)  where = where.And((a, c, s, fd, u, d) => a.orderDate <= endDate);
            // One text box matches either an exact order number or an exact class number.
            if (!string.IsNullOrEmpty(className)) where = where.And((a, c, s, fd, u, d) => a.orderNo.Equals(className) || c.classNumber.Equals(className));

            // Store, table and class use inner joins, so an order missing any of them drops out of
            // the report; the member join is left, so walk-in orders stay with null member fields.
            var order = new weldetofoodordermasterServices().AsQueryable()
                .InnerJoin<weldetofoodorderclass>((a, c) => a.classId == c.id)
                .InnerJoin<weldetostore>((a, c, s) => a.storeId == s.id)
                .InnerJoin<weldetofooddesk>((a, c, s,fd) => a.deskId == fd.id)
                .LeftJoin<weldetouser>((a, c, s, fd, u) => a.userId == u.id)
                .InnerJoin<weldetofoodorderdetail>((a, c, s, fd, u, d) => a.orderId == d.orderId)
                .Where((a, c, s, fd, u, d) => c.classNumber.Contains(className) && foodType>0 ? d.foodTypeId == foodType :true)
                .WhereIF(true, where.ToExpression())
                .Select((a, c, s, fd, u, d) => new ReportOrderDetail
                {
                    classNumber = c.classNumber,
                    orderNo = a.orderNo,
                    number=d.number,
                    name=d.name,
                    createTime= a.createTime,
                    quantity=d.quantity,
                    specName=d.specName,
                    price= d.price,
                    discount= d.discount,
                    amount= d.amount,
                    taskAmount= d.taskAmount,
                    feedAmount= d.feedAmount,
                    reduceAmount= d.amount+d.feedAmount- d.taskAmount -d.allAmount,
                    realAmount= d.realAmount,
                    allAmount= d.allAmount,
                    storeName = s.storeName,
                    deskNo = fd.number,
                    userNumber = u.number,
                    userMobile = u.mobile,
                    point = 0,
                }).With(SqlWith.NoLock).ToPageList(pageIndex.Value, pageSize.Value, ref count);

              // pageIndex and pageSize must both be set, since .Value throws on null; count
              // receives the total matching rows across all pages.
              return order;
        }
    }

}
