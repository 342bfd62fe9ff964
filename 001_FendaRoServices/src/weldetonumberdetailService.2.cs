/*
 * Keeps one running-number row per numberType: SelectDataById fetches it or creates it on first
 * use, and UpdDataInfo writes back lastNumber, numberDate and classId for that type.
 */
using System;
using FendaRo.Library;
using FendaRo.Model;
using FendaRo.Repository;
using FendaRo.Services;
using SqlSugar;
namespace FendaRo.Services
{
    public class weldetonumberdetailService : Repository<weldetonumberdetail>, IweldetonumberdetailService
    {
        public bool UpdDataInfo(weldetonumberdetail entry)
        {
           
            // Matched by numberType, not id, so every row with that type gets these three values;
            // the result is the repository's Update result.
            var isSucceed = this.Update(a => new weldetonumberdetail
            {
                lastNumber = entry.lastNumber,
                numberDate = entry.numberDate,
                classId = entry.classId,
            }, a => a.numberType == entry.numberType);

            return isSucceed;
        }

        /// <summary>
        /// 根据编号类型查询数据，没有则新增，返回单个实例
        /// </summary>
        /// <param name="numberType">编号类型</param>
        /// <returns></returns>
        public weldetonumberdetail SelectDataById(int numberType)
        {
            var weldetonumberdetail = GetFirst(a => a.numberType == numberType);
            if (weldetonumberdetail == null)
            {
                // The first request for a type inserts a fresh row starting at lastNumber 0, named
                // by the description of the matching GlobalEnumVars.SerialNumberType value.
                weldetonumberdetail = new weldetonumberdetail();
                weldetonumberdetail.numberType = numberType;
                weldetonumberdetail.lastNumber = 0;
                weldetonumberdetail.numberName = EnumHelper.GetDescByValue<GlobalEnumVars.SerialNumberType>(numberType);
                weldetonumberdetail.numberDate = DateTime.Now;
                weldetonumberdetail.classId = 0;
                this.Insert(weldetonumberdetail);
            }

            return weldetonumberdetail;
        }


    }
}
