/*
 * Role record whose three properties all carry IsIgnore, so SqlSugar maps none of them to a
 * column.
 */
using SqlSugar;

namespace FendaRo.Model
{
    //权限角色表
    public class sysrole
    {
        [SugarColumn(IsIgnore = true)]
        public long id { get; set; } //角色编号

        [SugarColumn(IsIgnore = true)]
        public string rolePos { get; set; }

        [SugarColumn(IsIgnore = true)]
        public long modifyTime { get; set; } = 0;
    }

}
