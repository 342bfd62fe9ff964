/*
 * Fills Grid++ report recordsets from in-memory data objects by reflection. Each public instance
 * property is copied into the recordset field whose RunningDBField matches the property name,
 * ignoring case. The main Report gets either one row per shift payment, merged with the shift's
 * own properties, or a single balance row merged with user info. Two sub-reports get food-type and
 * department rows. The fill methods read the shared fields classData, userbalance and userInfo,
 * and a separate method opens a report file from the Report folder in a designer dialog.
 */
using System.Linq;
using System.Windows.Forms;
using Sunny.UI;
using FendaRo.Model;
using Newtonsoft.Json;
using FastMember;
using grproLib;


namespace FendaRo.PrintService
{
    public partial class ClassBillServices
    {


        #region 财务综合
        /// <summary>
        /// Shared main report; both ReportFetchRecord and ReportDepositRecord append their rows to
        /// its DetailGrid recordset.
        /// </summary>
        protected GridppReport Report = new GridppReport();
        /// <summary>
        /// Shift data source whose payments, foodTypes and departList feed the main report and the
        /// two sub-reports; when it is null, ReportFetchRecord adds no rows.
        /// </summary>
        private ClassDataDto classData = null;
        /// <summary>
        /// Balance record behind the single row added by ReportDepositRecord; when it is null, no
        /// row is added.
        /// </summary>
        private weldetouserbalance userbalance = null;
        private weldetouser userInfo= null;
        

        private void ReportFetchRecord()
        {
            try
            {
                if (classData == null) return;
                if (classData.payments == null || classData.payments.Count == 0) return;
                // The property list is read once from the first payment and reused for every row
                // in the loop below.
                var isclass = classData.payments.First();
                var type = isclass.GetType();
                System.Reflection.PropertyInfo[] propertys = type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);


                foreach (var arr in classData.payments)
                {

                    //map 支付
                    Report.DetailGrid.Recordset.Append();
                    // For each property, the inner loop sets only the first field whose
                    // RunningDBField equals the name ignoring case, so a property "Amount" fills a
                    // field bound to "amount"; properties with no matching field are skipped.
                    foreach (System.Reflection.PropertyInfo p in propertys)
                    {
                        string name = p.Name; //获取属性名称

                        object value = p.GetValue(arr, null); //用 PropertyInfo对象 获取属性值

                        //IGRField
                        foreach (IGRField g in Report.DetailGrid.Recordset.Fields)
                        {
                            if (string.Compare(g.RunningDBField, name, true) == 0)
                            {
                                g.Value = value;
                                break;
                            }
                        }

                    }
                    //map 班次
                    if (classData!=null)
                    {
                        // Shift-level properties are written onto every payment row, so each row
                        // carries the shift header. Because they are written after the payment's
                        // own values, a shift property sharing a payment property's name
                        // overwrites it.
                        System.Reflection.PropertyInfo[] classproperty = classData.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

                        //属相对应

                        foreach (System.Reflection.PropertyInfo p in classproperty)
                        {
                            string name = p.Name; //获取属性名称

                            object value = p.GetValue(classData, null); //用 PropertyInfo对象 获取属性值
                            //IGRField
                            foreach (IGRField g in Report.DetailGrid.Recordset.Fields)
                            {
                                if (string.Compare(g.RunningDBField, name, true) == 0)
                                {
                                    g.Value = value;
                                    break;
                                }
                            }
                        }
                    }

                    // Post stores the appended row; the field values set above belong to that row
                    // only after this call.
                    Report.DetailGrid.Recordset.Post();

                }

            }
            catch
            {
                // Errors are rethrown to the caller here, unlike the two sub-report fillers below,
                // whose empty catch blocks end the fill silently.
                throw;
            }

        }




        /// <summary>
        /// Builds exactly one row: the balance properties first, then the user info properties
        /// layered over any fields with matching names.
        /// </summary>
        private void ReportDepositRecord()
        {
            try
            {
                if (userbalance == null) return;

                var type = userbalance.GetType();
                System.Reflection.PropertyInfo[] _byAliasPropertyInfos = type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);


               

                //map 支付
                Report.DetailGrid.Recordset.Append();
                foreach (System.Reflection.PropertyInfo p in _byAliasPropertyInfos)
                {
                    string name = p.Name; //获取属性名称

                    object value = p.GetValue(userbalance, null); //用 PropertyInfo对象 获取属性值

                    //IGRField
                    foreach (IGRField g in Report.DetailGrid.Recordset.Fields)
                    {
                        if (string.Compare(g.RunningDBField, name, true) == 0)
                        {
                            g.Value = value;
                            break;
                        }
                    }

                }
                //Userinfo
                if (userInfo != null)
                {
                    //数据绑定
                    System.Reflection.PropertyInfo[] userInfoType = userInfo.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

                    //属相对应

                    foreach (System.Reflection.PropertyInfo p in userInfoType)
                    {
                        string name = p.Name; //获取属性名称

                        object value = p.GetValue(userInfo, null); //用 PropertyInfo对象 获取属性值
                        // userInfo's createTime is not written, so a field bound to createTime
                        // keeps whatever value the balance record gave it.
                        if (p.Name== "createTime")
                        {
                            continue;
                        }
                        
                        //IGRField
                        foreach (IGRField g in Report.DetailGrid.Recordset.Fields)
                        {
                            if (string.Compare(g.RunningDBField, name, true) == 0)
                            {
                                g.Value = value;
                                break;
                            }
                        }
                    }
                }

                // One Post per call, so each call adds a single record to the main report.
                Report.DetailGrid.Recordset.Post();


            }
            catch
            {
                throw;
            }

        }


        private void ReportFetchRecord_SubFoodType()
        {
            try
            {
                // Clearing first means repeated calls replace rows rather than add to them, and an
                // empty or missing foodTypes list leaves the sub-report with no rows.
                SubFoodType.DetailGrid.Recordset.Empty();
                
                // classData is dereferenced without a null check here; any exception falls into
                // the empty catch and leaves the rows posted so far.
                if (classData.foodTypes == null || classData.foodTypes.Count == 0) return;
                var isclass = classData.foodTypes.First();
                var type = isclass.GetType();
                // As in the payment fill, property names come from the first element and are
                // matched to the sub-report's fields case-insensitively.
                System.Reflection.PropertyInfo[] propertys = type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);


                foreach (var arr in classData.foodTypes)
                {

                    SubFoodType.DetailGrid.Recordset.Append();
                    foreach (System.Reflection.PropertyInfo p in propertys)
                    {
                        string name = p.Name; //获取属性名称

                        object value = p.GetValue(arr, null); //用 PropertyInfo对象 获取属性值

                        //IGRField
                        foreach (IGRField g in SubFoodType.DetailGrid.Recordset.Fields)
                        {
                            if (string.Compare(g.RunningDBField, name, true) == 0)
                            {
                                g.Value = value;
                                break;
                            }
                        }

                    }
                 
                    SubFoodType.DetailGrid.Recordset.Post();

                }

            }
            catch
            {

            }

        }

        /// <summary>
        /// Same pattern as the food-type fill, applied to departList and the SubFoodDepart report.
        /// </summary>
        private void ReportFetchRecord_SubFoodDepart()
        {
            try
            {
                // Emptied before the list check, so a null or empty departList leaves no stale
                // department rows.
                SubFoodDepart.DetailGrid.Recordset.Empty();

                if (classData.departList == null || classData.departList.Count == 0) return;
                var isclass = classData.departList.First();
                var type = isclass.GetType();
                System.Reflection.PropertyInfo[] propertys = type.GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);


                foreach (var arr in classData.departList)
                {

                    SubFoodDepart.DetailGrid.Recordset.Append();
                    foreach (System.Reflection.PropertyInfo p in propertys)
                    {
                        string name = p.Name; //获取属性名称

                        object value = p.GetValue(arr, null); //用 PropertyInfo对象 获取属性值

                        //IGRField
                        foreach (IGRField g in SubFoodDepart.DetailGrid.Recordset.Fields)
                        {
                            if (string.Compare(g.RunningDBField, name, true) == 0)
                            {
                                g.Value = value;
                                break;
                            }
                        }

                    }

                    SubFoodDepart.DetailGrid.Recordset.Post();

                }

            }
            catch
            {

            }

        }

        

        /// <summary>
        /// Separate report objects for the food-type and department breakdowns, filled only by the
        /// two sub-report methods and distinct from Report.
        /// </summary>
        protected GridppReport SubFoodType = new GridppReport();
        protected GridppReport SubFoodDepart = new GridppReport();





        /// <summary>
        /// 编辑报表 
        /// </summary>
        public void SetDesignReport(string reportFileName)
        {
            // The path is the startup folder plus a Report subfolder, so "Shift.grf" resolves to
            // "<startup>\Report\Shift.grf".
            string strFilePath = Application.StartupPath + "\\Report\\" + reportFileName;
            // A fresh report instance is loaded, so designing it does not change the Report or
            // sub-report objects used for printing.
            GridppReport mReport = new GridppReport();
            mReport.LoadFromFile(strFilePath);
            // The using block disposes the designer form once the modal dialog is closed.
            using (frmDesignForm frm = new frmDesignForm())
            {
                frm.AttachReport(mReport);
                frm.ShowDialog();
            }
        }

        #endregion
    }
}
