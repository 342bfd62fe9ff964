/*
 * Keeps the last issued serial number for each numberType in a row of its own and creates that row
 * the first time it is read.
 */
using FendaRo.Repository;
using SqlSugar;
using FendaRo.Model;
using FendaRo.Library;

namespace FendaRo.Services
{
    public class weldetonumberdetailService : Repository<weldetonumberdetail>, IweldetonumberdetailService
    {
        /// <summary>
        /// 执行修改数据操作
        /// </summary>
        /// <param name="entry"></param>
        /// <returns></returns>
        public bool UpdDataInfo(weldetonumberdetail entry)
        {
            // Matches on numberType rather than id, so lastNumber, numberDate and classId change
            // on every row of that type.
            bool returnValue = base.Update(a => new weldetonumberdetail
            {
                lastNumber = entry.lastNumber,
                numberDate = entry.numberDate,
                classId = entry.classId
            }, a => a.numberType == entry.numberType);
            return returnValue;
        }
        public weldetonumberdetail SelectDataById(int numberType)
        {
            // When no row exists for numberType, a new one is built and inserted. It starts with
            // lastNumber 0 and classId 0, is dated now and takes its name from the
            // SerialNumberType enum description. That inserted object is returned; otherwise the
            // stored row is returned unchanged.
            weldetonumberdetail returnValue = base.GetFirst(a => a.numberType == numberType);
            if (returnValue == null)
            {
                returnValue = new weldetonumberdetail();
                returnValue.numberType = numberType;
                returnValue.lastNumber = 0;
                returnValue.numberName = EnumHelper.GetDescByValue<GlobalEnumVars.SerialNumberType>(numberType);
                returnValue.numberDate = System.DateTime.Now;
                returnValue.classId = 0;
                base.Insert(returnValue);
            }
            return returnValue;
        }
    }
}
