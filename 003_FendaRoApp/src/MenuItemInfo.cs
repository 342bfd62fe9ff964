/*
 * Holds the display data for one menu line. Name, count, discounts and money are kept as
 * preformatted strings, and a tag list sits alongside them. The constructor starts every text
 * field empty.
 */
using System.Collections.Generic;
using System.Drawing;

namespace FendaRo.App
{
    public class MenuItemInfo
    {
        public string Name { get; set; }
        public string Count { get; set; }
        public string Discounts { get; set; }
        public string Money { get; set; }
        public bool IsPresent { get; set; }
        public bool IsReturning { get; set; } // 退菜
        /// <summary>
        /// Readonly fixes only the list reference; AddTag and ClearTags change its contents in
        /// place.
        /// </summary>
        public readonly List<string> Tags = new List<string>();       
        public Color ForeColor { get; set; } = Color.Black;

        public MenuItemInfo()
        {
            Name = "";
            Count = "";
            Discounts = "";
            Money = "";
            IsPresent = false;
        }

        public void AddTag(string tag)
        {
            Tags.Add(tag);
        }

        public void ClearTags()
        {
            Tags.Clear();
        }
    }
}
