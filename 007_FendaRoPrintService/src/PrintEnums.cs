// Written for this build from its callers: the enums 007 names that exist nowhere else. Where a
// value is stored or shared with 005's GlobalEnumVars it is taken from there.
using FendaRo.Library;

namespace FendaRo.PrintService
{
    /// <summary>
    /// Paper width of an ESC/POS template (Menu.PageSize, stored in the template JSON); the values
    /// are those of GlobalEnumVars.paperType, as in weldetoprintbilltemplate.paperType.
    /// </summary>
    public enum PageSize
    {
        W58 = (int)GlobalEnumVars.paperType.fifty_eight,
        W76 = (int)GlobalEnumVars.paperType.seventy_five,
        W80 = (int)GlobalEnumVars.paperType.eighty,
    }

    /// <summary>Bill types by number: the same values as GlobalEnumVars.PrintbillType.</summary>
    public enum emBillType
    {
        PrintType1 = (int)GlobalEnumVars.PrintbillType.Settlement,
        PrintType2 = (int)GlobalEnumVars.PrintbillType.PrePayment,
        PrintType3 = (int)GlobalEnumVars.PrintbillType.FoodList,
        PrintType11 = (int)GlobalEnumVars.PrintbillType.ClassBill,
        PrintType12 = (int)GlobalEnumVars.PrintbillType.UserDeposit,
        PrintType13 = (int)GlobalEnumVars.PrintbillType.Label,
        PrintType15 = (int)GlobalEnumVars.PrintbillType.TakeOut,
        PrintType16 = (int)GlobalEnumVars.PrintbillType.TakeOutCancel,
    }

    /// <summary>The bills a remote (signal) print request names, by bill type number.</summary>
    public enum FoodPrintType
    {
        结账单 = (int)GlobalEnumVars.PrintbillType.Settlement,
        预结单 = (int)GlobalEnumVars.PrintbillType.PrePayment,
        点餐确认单 = (int)GlobalEnumVars.PrintbillType.FoodList,
    }

    /// <summary>
    /// Ordering status set when the pre-payment bill is printed: 4, "已预结" (GlobalEnumVars.TableStatus.PreSettled),
    /// the status on which 003 marks the pre-payment button (FOrdering.2.cs:208).
    /// </summary>
    public enum emOrderMasterStatus
    {
        Lock = (int)GlobalEnumVars.TableStatus.PreSettled,
    }
}
