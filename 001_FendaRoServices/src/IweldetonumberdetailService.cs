/*
 * Declares updating a weldetonumberdetail and fetching one by its numberType.
 */
using FendaRo.Model;

namespace FendaRo.Services
{
    public interface IweldetonumberdetailService
    {
        bool UpdDataInfo(weldetonumberdetail model);
        weldetonumberdetail SelectDataById(int numberType);
    }
}
