namespace FendaRo.Services
{
    /// <summary>
    /// weldetostoreorganization接口
    /// </summary>
    public interface IweldetostoreorganizationService
    {
        /// <summary>
        /// 是否存在该类型的(未删除)组织
        /// </summary>
        bool ExistOrg(int orgType);
    }
}
