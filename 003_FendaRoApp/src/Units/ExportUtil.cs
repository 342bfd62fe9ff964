using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace FendaRo.App.Units
{
    /// <summary>
    /// Export of grids to an .xls workbook (NPOI): one sheet per grid, named by its key; a header row
    /// of the visible columns' header texts, then the rows as the grid shows them.
    /// </summary>
    public static class ExportUtil
    {
        public static bool NPOIExportForDataGridview(Dictionary<string, DataGridView> grids, string fileName)
        {
            try
            {
                var book = new HSSFWorkbook();
                foreach (var pair in grids)
                {
                    ISheet sheet = book.CreateSheet(pair.Key);
                    DataGridView grid = pair.Value;
                    var columns = new List<DataGridViewColumn>();
                    foreach (DataGridViewColumn col in grid.Columns)
                        if (col.Visible) columns.Add(col);
                    columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));

                    IRow header = sheet.CreateRow(0);
                    for (int c = 0; c < columns.Count; c++)
                        header.CreateCell(c).SetCellValue(columns[c].HeaderText);

                    int r = 1;
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        if (row.IsNewRow) continue;
                        IRow line = sheet.CreateRow(r++);
                        for (int c = 0; c < columns.Count; c++)
                        {
                            object value = row.Cells[columns[c].Index].Value;
                            ICell cell = line.CreateCell(c);
                            if (value is decimal || value is double || value is float || value is int || value is long)
                                cell.SetCellValue(Convert.ToDouble(value));
                            else
                                cell.SetCellValue(row.Cells[columns[c].Index].FormattedValue?.ToString() ?? "");
                        }
                    }
                }
                using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    book.Write(fs);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
