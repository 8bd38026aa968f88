using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Core.Weldatia.Balance
{
    /// <summary>
    /// 汇总数据导出：数据集写成 Excel 文件，每张表一页，首行为列名。
    /// </summary>
    internal static class DataSetXls
    {
        /// <summary>
        /// HSSF writes the .xls format, capped at 65536 rows per sheet, so each table fits only
        /// with at most 65535 data rows under its header.
        /// </summary>
        public static void Write(DataSet ds, string path)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            foreach (DataTable table in ds.Tables)
            {
                ISheet sheet = book.CreateSheet(table.TableName);
                IRow header = sheet.CreateRow(0);
                for (int c = 0; c < table.Columns.Count; c++)
                    header.CreateCell(c).SetCellValue(table.Columns[c].ColumnName);
                for (int r = 0; r < table.Rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        object value = table.Rows[r][c];
                        // Only decimal and double become numeric cells; integers and dates are
                        // written as text, and DBNull as an empty string.
                        if (value is decimal || value is double)
                            row.CreateCell(c).SetCellValue(Convert.ToDouble(value));
                        else
                            row.CreateCell(c).SetCellValue(Convert.ToString(value));
                    }
                }
            }
            using (FileStream stream = File.Create(path))
                book.Write(stream);
        }
    }
}
