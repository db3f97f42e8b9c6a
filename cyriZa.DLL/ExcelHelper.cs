/*
 * Converts between Excel workbooks and DataTables with NPOI. ExcelToTable picks the XSSF or HSSF
 * reader by file extension and passes the first sheet to GetSheetDataTable, which treats row 0 as
 * headers and every later row as data. RenderToExcel writes a table as an .xls workbook made
 * entirely of text cells, with the column captions in the first row. Errors come back through
 * strMsg or a false result rather than as exceptions.
 */
using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace cyriZa.DLL
{
    public class ExcelHelper
    {
        /// <summary>
        /// 获取导入excel文件数据到datatable
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public DataTable ExcelToTable(string filePath, out string strMsg)
        {
            strMsg = "";
            DataTable dt = new DataTable();
            // Matching is case-insensitive. A file that is neither .xlsx nor .xls is never opened,
            // and the method returns an empty table with an empty strMsg.
            string extension = System.IO.Path.GetExtension(filePath).ToLower();
            try
            {
                ISheet sheet = null;
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    if (extension == ".xlsx")
                    {
                        XSSFWorkbook workbook = new XSSFWorkbook(fs);
                        // Only the first sheet is read; the table is named after it, with
                        // surrounding spaces trimmed.
                        string sheetName = workbook.GetSheetName(0);
                        sheet = workbook.GetSheet(sheetName);
                        if (sheet != null)
                        {
                            dt = GetSheetDataTable(sheet, out strMsg);
                            // GetSheetDataTable returns null when the sheet has no header row. In
                            // that case dt becomes null, the caller receives null, and strMsg
                            // carries the reason.
                            if (dt != null)
                            {
                                dt.TableName = sheetName.Trim();
                            }

                        }
                    }
                    //xls版本
                    else if (extension == ".xls")
                    {
                        HSSFWorkbook workbook = new HSSFWorkbook(fs);
                        string sheetName = workbook.GetSheetName(0);
                        sheet = workbook.GetSheet(sheetName);
                        if (sheet != null)
                        {
                            dt = GetSheetDataTable(sheet, out strMsg);
                            if (dt != null)
                            {
                                dt.TableName = sheetName.Trim();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A file that cannot be opened or parsed ends here: its message goes to strMsg and
                // the empty table created above is returned.
                strMsg = ex.Message;
            }
            return dt;
        }

        /// <summary>
        /// 获取某个工作表数据到datatable
        /// </summary>
        /// <param name="sheet"></param>
        /// <returns></returns>
        private DataTable GetSheetDataTable(ISheet sheet, out string strMsg)
        {
            strMsg = "";
            DataTable dt = new DataTable();
            string sheetName = sheet.SheetName;
            // Row 0 is the header; data starts at row 1 and runs through LastRowNum inclusive.
            int firstRowIndex = 1;

            int lastRowIndex = sheet.LastRowNum;
            int columnCount = 0;

            IRow headerRow = sheet.GetRow(0);
            // The first pass finds the widest data row. LastCellNum is one past the last cell
            // index, so it equals the number of columns needed.
            for (int rowIndex = firstRowIndex; rowIndex <= lastRowIndex; rowIndex++)
            {
                IRow tempRow = sheet.GetRow(rowIndex);
                if (tempRow != null && columnCount < tempRow.LastCellNum)
                {
                    columnCount = tempRow.LastCellNum;
                }
            }
            try
            {
                // Each header cell becomes a column name. A blank or repeated name is added as an
                // empty name, which DataTable replaces with a default ColumnN name, so headers A,
                // B, A give columns A, B, Column1.
                for (int j = 0; j < headerRow.LastCellNum; j++)
                {
                    ICell cell = headerRow.GetCell(j);
                    string name = cell == null ? "" : cell.ToString();
                    dt.Columns.Add(dt.Columns.Contains(name) ? "" : name);
                }
            }
            catch
            {
                strMsg = "工作表" + sheetName + "中无数据";
                return null;
            }
            //数据行比表头长时，多出的单元格放在默认列名的列中
            for (int j = dt.Columns.Count; j < columnCount; j++)
            {
                dt.Columns.Add();
            }
            for (int i = firstRowIndex; i <= lastRowIndex; i++)
            {
                // A missing sheet row still adds an all-DBNull DataRow, so the table keeps one row
                // for each sheet row after the header.
                IRow dataRow = sheet.GetRow(i);
                DataRow newRow = dt.NewRow();
                if (dataRow != null)
                {
                    for (int j = dataRow.FirstCellNum; j < dataRow.LastCellNum; j++)
                    {

                        if (dataRow.GetCell(j) != null)
                        {
                            ICell cell = dataRow.GetCell(j);
                            switch (cell.CellType)
                            {
                                case CellType.Blank:
                                    newRow[j] = ""; break;
                                case CellType.Numeric:
                                    short format = cell.CellStyle.DataFormat;
                                    // Numeric cells with one of these style formats are read as
                                    // DateTime, and all others as double.
                                    if (format == 14 || format == 31 || format == 57 || format == 58)
                                        newRow[j] = cell.DateCellValue;
                                    else
                                        newRow[j] = cell.NumericCellValue;
                                    // For these formats the value is replaced by text with two
                                    // decimals, so 3.456 becomes "3.46".
                                    if (cell.CellStyle.DataFormat == 177 || cell.CellStyle.DataFormat == 178 || cell.CellStyle.DataFormat == 188)
                                        newRow[j] = cell.NumericCellValue.ToString("#0.00");
                                    break;
                                case CellType.String: newRow[j] = cell.StringCellValue; break;
                                case CellType.Formula:
                                    // If reading a numeric result throws, the string result is
                                    // tried. If that also throws, the cell stays DBNull.
                                    try
                                    {
                                        newRow[j] = cell.NumericCellValue;
                                        if (cell.CellStyle.DataFormat == 177 || cell.CellStyle.DataFormat == 178 || cell.CellStyle.DataFormat == 188)
                                            newRow[j] = cell.NumericCellValue.ToString("#0.00");
                                    }
                                    catch
                                    {
                                        try
                                        {
                                            newRow[j] = cell.StringCellValue;
                                        }
                                        catch
                                        {

                                        }
                                    }
                                    break;
                                default:
                                    // Other cell types are read through StringCellValue with no
                                    // catch here, so anything it throws ends in ExcelToTable's
                                    // catch.
                                    newRow[j] = cell.StringCellValue; break;
                            }
                        }
                    }
                }
                dt.Rows.Add(newRow);
            }
            return dt;
        }

        /// <summary>

        /// 硬盘中生成excel文件的实现方法

        /// </summary>

        /// <param name="table">需要读取的DataTable</param>

        /// <param name="fileName">生成的完整文件名</param>

        /// <returns> </returns>
        public bool RenderToExcel(DataTable table, string fileName)
        {
            bool result = true;
            MemoryStream ms = new MemoryStream();
            try
            {
                // The using block disposes the caller's DataTable once the workbook is built, so
                // callers must not use that table afterwards.
                using (table)
                {
                    //创建一个workbook
                    IWorkbook workbook = new HSSFWorkbook();
                    ISheet sheet = workbook.CreateSheet();  //创建一个名称为Sheet0的表

                    IRow row = sheet.CreateRow(0);
                    foreach (DataColumn column in table.Columns)  //向第一行（列头）写入DataTable的列名
                        row.CreateCell(column.Ordinal).SetCellValue(column.Caption);

                    int rowIndex = 1;
                    foreach (DataRow item in table.Rows)
                    {
                        IRow infoRow = sheet.CreateRow(rowIndex);
                        foreach (DataColumn column in table.Columns)
                        {
                            // Every value is written as text through ToString, so numbers and
                            // dates lose their type and DBNull becomes an empty cell.
                            infoRow.CreateCell(column.Ordinal).SetCellValue(item[column].ToString());
                        }
                        rowIndex++;
                    }

                    // The workbook is serialized to memory first. The target file is opened, and
                    // truncated by FileMode.Create, only after the whole workbook has been built.
                    workbook.Write(ms);
                    ms.Flush();
                    ms.Position = 0;
                }


                using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    byte[] data = ms.ToArray();

                    fs.Write(data, 0, data.Length);
                    fs.Flush();
                    data = null;

                }
            }
            catch
            {
                // Any failure, whether building the workbook or writing the file, only turns the
                // result false; no message is kept.
                result = false;
            }
            return result;
        }
    }
}
