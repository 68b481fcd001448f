// Stand-in for Infragistics.Win.UltraWinGrid.ExcelExport: writes the grid as it is shown (its
// columns with their captions, its rows in their order) to an .xls workbook through NPOI.
using System;
using System.ComponentModel;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter()
        {
        }

        public UltraGridExcelExporter(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Only values are written: cell appearances such as colours and fonts are not exported,
        /// while the Infragistics exporter carries them into the workbook by default.
        /// </summary>
        public void Export(UltraGrid grid, string fileName)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            IRow header = sheet.CreateRow(0);
            for (int i = 0; i < grid.ShownColumns.Count; i++)
                header.CreateCell(i).SetCellValue(grid.ShownColumns[i].Header.Caption);

            int r = 1;
            foreach (UltraGridRow row in grid.ShownRows)
            {
                IRow line = sheet.CreateRow(r++);
                for (int i = 0; i < grid.ShownColumns.Count; i++)
                {
                    UltraGridColumn column = grid.ShownColumns[i];
                    object value = row.Cells[column.Key].Value;
                    ICell cell = line.CreateCell(i);
                    if (value == null)
                        continue;
                    if (value is bool)
                        cell.SetCellValue((bool)value);
                    else if (value is int || value is long || value is double || value is decimal)
                        cell.SetCellValue(Convert.ToDouble(value));
                    else if (value is IFormattable && !string.IsNullOrEmpty(column.Format))
                        cell.SetCellValue(((IFormattable)value).ToString(column.Format, null));
                    else
                        cell.SetCellValue(value.ToString());
                }
            }

            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }
    }
}
