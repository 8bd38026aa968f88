// Stand-in for the grid control library's Excel exporter (Infragistics.Win.UltraWinGrid.ExcelExport),
// writing .xls through NPOI HSSF: a header row with the visible columns' captions in display order,
// then one row per displayed grid row (the filter row's filter applies). Numbers become numeric cells,
// dates date cells; everything else is written as the text the grid shows (value-list names).
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter() { }
        public UltraGridExcelExporter(IContainer container) { if (container != null) container.Add(this); }

        public void Export(UltraGrid grid, string fileName)
        {
            var columns = grid.ShownColumns;
            var workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            ICellStyle dateStyle = workbook.CreateCellStyle();
            dateStyle.DataFormat = workbook.CreateDataFormat().GetFormat("yyyy-mm-dd");

            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < columns.Count; c++)
                header.CreateCell(c).SetCellValue(columns[c].ShownCaption);

            int r = 1;
            foreach (var gridRow in grid.ShownRows)
            {
                IRow row = sheet.CreateRow(r++);
                DataRow data = gridRow.DataRow;
                for (int c = 0; c < columns.Count; c++)
                {
                    var column = columns[c];
                    object value = data.Table.Columns.Contains(column.Key) ? data[column.Key] : null;
                    if (value == null || value == DBNull.Value) continue;
                    ICell cell = row.CreateCell(c);
                    if (column.ValueList == null && IsNumber(value))
                        cell.SetCellValue(Convert.ToDouble(value));
                    else if (value is DateTime)
                    {
                        cell.SetCellValue((DateTime)value);
                        cell.CellStyle = dateStyle;
                    }
                    else
                        cell.SetCellValue(UltraGrid.DisplayText(value, column));
                }
            }

            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                workbook.Write(stream);
        }

        private static bool IsNumber(object value)
        {
            return value is decimal || value is double || value is float || value is int || value is long
                || value is short || value is byte;
        }
    }
}
