/*
 * Builds the cashier summary by reading every shift of the requested period in one call, grouping
 * the shifts by cashier name and summing their counts and amounts, then paging the sorted lines in
 * memory for fpgReportBase. The footer totals are read by reflection through the property names in
 * sums, so those names must match SysUserSumRow's properties.
 */
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Model.FromBody;
using FendaRo.Services.Services.Report;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FendaRo.App
{
    /// <summary>收银员汇总: the shifts of the period added up per cashier (shifts, orders, guests, amounts).</summary>
    public class fpgSysUserSum : fpgReportBase
    {
        /// <summary>One cashier's line.</summary>
        public class SysUserSumRow
        {
            public string userName { get; set; }
            public int classCount { get; set; }
            public decimal allCount { get; set; }
            public decimal allPerson { get; set; }
            public decimal allFoodCount { get; set; }
            public decimal sumShouldAmount { get; set; }
            public decimal sumDiscountAmount { get; set; }
            public decimal sunReduceAmount { get; set; }
            public decimal sumAllAmount { get; set; }
            public decimal refundAmount { get; set; }
        }

        /// <summary>
        /// Properties totalled in the footer; each must be a numeric property of SysUserSumRow and
        /// a grid column of the same name, because ShowTotals looks it up by reflection and writes
        /// the footer cell by that name.
        /// </summary>
        private static readonly string[] sums = { "classCount", "allCount", "allPerson", "allFoodCount", "sumShouldAmount", "sumDiscountAmount", "sunReduceAmount", "sumAllAmount", "refundAmount" };

        public fpgSysUserSum() : base("收银员汇总", (int)GlobalEnumVars.RptPageIndex.Page1007,
            "userName|收银员", "classCount|班次数", "allCount|单数", "allPerson|人数", "allFoodCount|菜品数", "sumShouldAmount|应收金额",
            "sumDiscountAmount|折扣金额", "sunReduceAmount|优惠金额", "sumAllAmount|实收金额", "refundAmount|退菜金额")
        { }

        protected override IList LoadPage(PosReportRequest req, int pageIndex, int pageSize, ref int count)
        {
            int classCount = 0;
            // All shifts of the range come back as one page of size int.MaxValue, because grouping
            // needs every shift; paging is applied afterwards to the grouped lines.
            List<ClassDataDto> classes = new corereportServices().GetclassOff(ref classCount, 1, int.MaxValue, req.starTime, req.endTime, "");
            // A null cashier name is grouped as the empty string, so such shifts form one line,
            // sorted first.
            var rows = classes.GroupBy(p => p.userName ?? "").Select(g => new SysUserSumRow
            {
                userName = g.Key,
                classCount = g.Count(),
                allCount = g.Sum(p => p.allCount),
                allPerson = g.Sum(p => p.allPerson),
                allFoodCount = g.Sum(p => p.allFoodCount),
                sumShouldAmount = g.Sum(p => p.sumShouldAmount),
                sumDiscountAmount = g.Sum(p => p.sumDiscountAmount),
                sunReduceAmount = g.Sum(p => p.sunReduceAmount),
                sumAllAmount = g.Sum(p => p.sumAllAmount),
                refundAmount = g.Sum(p => p.refundAmount),
            }).OrderBy(p => p.userName).ToList();
            count = rows.Count;
            // Example: 7 cashiers with page size 5 on page 2 skip 5 and return 2 lines, while
            // count stays 7 for the pager.
            return rows.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
        }

        protected override void ShowTotals(IList rows)
        {
            var list = rows.Cast<SysUserSumRow>().ToList();
            dgvFooter["userName"] = "合计：";
            foreach (var name in sums)
            {
                var prop = typeof(SysUserSumRow).GetProperty(name);
                // Totals only the lines on the current page; the format keeps up to two decimals,
                // so 12.50 shows as 12.5.
                dgvFooter[name] = list.Sum(p => System.Convert.ToDecimal(prop.GetValue(p))).ToString("0.##");
            }
        }
    }
}
