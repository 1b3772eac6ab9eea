/*
 * The spreadsheet reader XLSReader uses: reads the whole workbook (.xls or .xlsx) from the stream,
 * inside the constructor, into WorkbookData, one table per sheet named after it, one column per
 * field and the values as read. Adapter over the NuGet ExcelDataReader package.
 */
using System.Data;
using System.IO;

namespace CommissioningCommon.Excel
{
    public class ExcelDataReader
    {
        public DataSet WorkbookData { get; private set; }

        public ExcelDataReader(Stream stream)
        {
            WorkbookData = new DataSet();
            using (global::ExcelDataReader.IExcelDataReader reader = global::ExcelDataReader.ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    DataTable table = WorkbookData.Tables.Add(reader.Name);
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        reader.GetValues(values);
                        while (table.Columns.Count < values.Length) table.Columns.Add();
                        table.Rows.Add(values);
                    }
                } while (reader.NextResult());
            }
        }
    }
}
