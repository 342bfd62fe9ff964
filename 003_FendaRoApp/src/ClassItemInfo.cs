using System.Collections.Generic;
using System.Drawing;

namespace FendaRo.App
{
    /// <summary>
    /// One row of the shift summary (UIClassItem): up to four text columns, the row kind
    /// (0 = figures, right-aligned name; other = heading) and notes drawn below the row.
    /// </summary>
    public class ClassItemInfo
    {
        public string Field1 { get; set; } = "";
        public string Field2 { get; set; } = "";
        public string Field3 { get; set; } = "";
        public string Field4 { get; set; } = "";
        public int ItemType { get; set; }
        public Color ForeColor { get; set; } = Color.FromArgb(48, 48, 48);
        public List<string> Tags { get; } = new List<string>();
    }
}
