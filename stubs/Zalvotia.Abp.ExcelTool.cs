// Stand-in for the package Zalvotia.Abp.ExcelTool, which no registry here serves; it writes the .xlsx file with NPOI.
using NPOI.XSSF.UserModel;

namespace Zalvotia.Abp.ExcelTool.Exports;

public static class ExcelHelper
{
    public class Column
    {
        public string Title { get; set; }

        public int Width { get; set; }
    }

    public static Task<byte[]> GetExportDataAsync(string title, List<Column> columns, int rowCount,
        Func<int, int, object> getValue)
    {
        var workbook = new XSSFWorkbook();
        var sheet = workbook.CreateSheet();
        sheet.CreateRow(0).CreateCell(0).SetCellValue(title);
        var header = sheet.CreateRow(1);
        for (var iCol = 0; iCol < columns.Count; iCol++)
        {
            header.CreateCell(iCol).SetCellValue(columns[iCol].Title);
            sheet.SetColumnWidth(iCol, columns[iCol].Width * 256);
        }

        for (var iRow = 0; iRow < rowCount; iRow++)
        {
            var row = sheet.CreateRow(iRow + 2);
            for (var iCol = 0; iCol < columns.Count; iCol++)
            {
                var cell = row.CreateCell(iCol);
                var value = getValue(iRow, iCol);
                if (value is double number)
                {
                    cell.SetCellValue(number);
                }
                else
                {
                    cell.SetCellValue(value?.ToString());
                }
            }
        }

        using var stream = new MemoryStream();
        workbook.Write(stream);
        return Task.FromResult(stream.ToArray());
    }
}
