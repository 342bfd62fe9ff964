/*
 * Models a receipt template and the paper widths it can print on. A Menu sorts its MenuLines into
 * Header, Center and Footer by each line's VerAlign, and each MenuLine holds weighted MenuItems
 * that pair a caption with a data property name. Lines are matched by the string ID set in the
 * constructor. Because Clone keeps that ID, an edited copy can be passed to UpdateLine to replace
 * the original in place. PageSizeHelper gives a character count and a label for each paper width.
 */
using System.Collections.Generic;
using System.Linq;
using Sunny.UI;
using System.Drawing;
using VerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment;

namespace FendaRo.PrintService
{
    public static class PageSizeHelper
    {
        /// <summary>
        /// Returns how many characters fit on one printed line for a paper width and a font size of
        /// 1 to 3. Any other pair falls through to 27: for example W58 with FontSize 4, or a
        /// PageSize not listed here.
        /// </summary>
        public static int CharCount(this PageSize pageSize, int FontSize = 1) {
            if (pageSize == PageSize.W58) {
                if (FontSize == 1) return 32;
                if (FontSize == 2) return 23;
                if (FontSize == 3) return 10;
            }
            if (pageSize == PageSize.W76) {
                if (FontSize == 1) return 44;
                if (FontSize == 2) return 22;
                if (FontSize == 3) return 12;
            }
            if (pageSize == PageSize.W80) {
                if (FontSize == 1) return 47;
                if (FontSize == 2) return 47;
                if (FontSize == 3) return 24;
            }
            return 27;
        }

        /// <summary>
        /// Gives the label for each of the three known widths and an empty string for any other
        /// value.
        /// </summary>
        public static string DisplayText(this PageSize pageSize)
        {
            if (pageSize == PageSize.W58)
                return  "58CM";
            if (pageSize == PageSize.W76)
                return "76CM";
            if (pageSize == PageSize.W80)
                return "80CM";
            return "";
        }

    }
    public class MenuItem
    {
        public int Weight { get; set; }
        public string Text { get; set; }

        public eTextAlignMode TextAlign { get; set; }
        public string DataPropertyName { get; set; }
        public eTextAlignMode DataAlign { get; set; }

        /// <summary>
        /// Copies every property into a new item, so editing the copy leaves the original
        /// unchanged.
        /// </summary>
        public MenuItem Clone()
        {
            MenuItem newitem = new MenuItem();
            newitem.Weight = this.Weight;
            newitem.Text = this.Text;
            newitem.TextAlign= this.TextAlign;
            newitem.DataPropertyName = this.DataPropertyName;
            newitem.DataAlign = this.DataAlign;
            return newitem;
        }
    }

    public class MenuLine
    {
        public MenuLine()
        {
            // UpdateLine and DeleteLine find a line by this ID. The value comes from RandomEx and
            // is not checked for uniqueness here.
            ID = RandomEx.RandomNumber(10, true);
        }

        public string ID { get; set; }
        /// <summary>
        /// 垂直
        /// </summary>
        public VerticalAlignment VerAlign { get; set; } = VerticalAlignment.Top;
        /// <summary>
        /// The default of 1 matches CharCount's default font size.
        /// </summary>
        public int FontSize { get; set; } = 1;
        /// <summary>
        /// 是否为分割线
        /// </summary>
        public bool IsLine { get; set; }
        /// <summary>
        /// 是否为空白一行
        /// </summary>
        public bool IsBlank { get; set; }
        public List<MenuItem> Items = new List<MenuItem>();

        /// <summary>
        /// Sums the weights of all items; a line with no items gives 0.
        /// </summary>
        public int GetTotalWeight()
        {
            int total = 0;
            foreach (MenuItem item in Items)
            {
                total += item.Weight;
            }
            return total;
        }

        /// <summary>
        /// The summary starts with the alignment letter (T, M or B) and the item count. For
        /// example, a Top line with items ("Qty","Count") and ("Price","Amount") gives "[T/2]
        /// Qty/Count; Price/Amount". Separator and blank lines report 0 and ignore Items, and
        /// IsLine is checked first, so it wins when both flags are set.
        /// </summary>
        public override string ToString()
        {
            string ver = "T";
            if (VerAlign == VerticalAlignment.Center)
                ver = "M";
            if (VerAlign == VerticalAlignment.Bottom)
                ver = "B";
            if (IsLine)
                return "[" + ver + "/0] ------分割线------";

            if(IsBlank)
                return "[" + ver + "/0] ------空白行------";

            List<string> stritems = new List<string>();
            foreach (MenuItem item in Items)
                stritems.Add(item.Text + "/" + item.DataPropertyName);

            return "[" + ver + "/" + Items.Count.ToString() + "] " + string.Join("; ", stritems.ToArray());
        }

        /// <summary>
        /// Makes a deep copy in which every item is cloned. The ID is copied after construction,
        /// overwriting the new one, so the copy counts as the same line for UpdateLine and
        /// DeleteLine.
        /// </summary>
        public MenuLine Clone()
        {
            MenuLine newline = new MenuLine();
            foreach (MenuItem item in Items)
            {
                newline.Items.Add(item.Clone());
            }
            newline.ID = ID;
            newline.FontSize = FontSize;
            newline.VerAlign = VerAlign;
            newline.IsLine = IsLine;
            newline.IsBlank = IsBlank;
            return newline;
        }
    }

    public class Menu
    {
        public PageSize PageSize { get; set; }
        /// <summary>
        /// 模板名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 字体名称
        /// </summary>
        public string FontName { get; set; }
        /// <summary>
        /// 条码值
        /// </summary>
        public string BarCode { get; set; }

        public string Image { get; set; }
        /// <summary>
        /// 是否为多个订单
        /// </summary>
        public bool Multi { get; set; }

        /// <summary>
        /// 添加行
        /// </summary>
        /// <param name="line"></param>
        public void AddLine(MenuLine line)
        {
            //顶部
            if (line.VerAlign == VerticalAlignment.Top)
                Header.Add(line);

            //中间
            if (line.VerAlign == VerticalAlignment.Center)
            {
                // Center keeps at most one line, so adding a center line replaces whatever was
                // there.
                Center.Clear();
                Center.Add(line);
            }

            //底部
            if (line.VerAlign == VerticalAlignment.Bottom)
                Footer.Add(line);
        }
        /// <summary>
        /// 更新行
        /// </summary>
        /// <param name="line"></param>
        public void UpdateLine(MenuLine line)
        {
            //顶部
            if (line.VerAlign == VerticalAlignment.Top)
            {
                // Replaces every entry whose ID matches; if none matches, nothing is added. Only
                // the section for the line's current VerAlign is searched, so a line whose
                // alignment changed since it was added is not found in its old section.
                for (int i = 0; i < Header.Count; i++)
                {
                    if (Header[i].ID == line.ID)
                        Header[i] = line;
                }
            }
            if (line.VerAlign == VerticalAlignment.Center)
            {
                // The center line is replaced outright, without comparing IDs.
                Center.Clear();
                Center.Add(line);
            }

            //底部
            if (line.VerAlign == VerticalAlignment.Bottom) {
                for (int i = 0; i < Footer.Count; i++)
                {
                    if (Footer[i].ID == line.ID)
                        Footer[i] = line;
                }
            }
        }
        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="line"></param>
        public void DeleteLine(MenuLine line)
        {
            //顶部
            if (line.VerAlign == VerticalAlignment.Top)
            {
                int idx = -1;
                // idx keeps the last match, so only one entry is removed even if IDs repeat.
                for (int i = 0; i < Header.Count; i++)
                {
                    if (Header[i].ID == line.ID)
                        idx = i;
                }
                if (idx >= 0)
                    Header.RemoveAt(idx);
            }
            if (line.VerAlign == VerticalAlignment.Center)
            {
                // Empties the center slot whatever the ID of the given line.
                Center.Clear();
             }

            //底部
            if (line.VerAlign == VerticalAlignment.Bottom)
            {
                int idx = -1;
                for (int i = 0; i < Footer.Count; i++)
                {
                    if (Footer[i].ID == line.ID)
                        idx = i;
                }
                if (idx >= 0)
                    Footer.RemoveAt(idx);
            }
        }
        /// <summary>
        /// Each section keeps lines in the order AddLine received them.
        /// </summary>
        public List<MenuLine> Header = new List<MenuLine>();
        public List<MenuLine> Center = new List<MenuLine>();
        public List<MenuLine> Footer = new List<MenuLine>();
    }
}
