/*
 * Category tree node: each one lists its own children and holds its parent's id.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using SqlSugar;

namespace FendaRo.Model
{
    /// <summary>
    /// 菜品分类
    /// </summary>
    public class WeldeToGoodsCategory
    {
        /// <summary>
        /// id
        /// </summary>
        public Int64 id { get; set; }

        /// <summary>
        /// 分类名称
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Defaults to 0 rather than null.
        /// </summary>
        public Int64? parentId { get; set; } = 0;

        /// <summary>
        /// Starts as an empty list, so adding a child needs no null check.
        /// </summary>
        public List<WeldeToGoodsCategory> children { get; set; } = new List<WeldeToGoodsCategory>();
    }
}
