/*
 * Loads one worksheet of a spreadsheet file into an in-memory grid of strings and answers
 * single-cell lookups from that grid. Either Load overload must run before Get. The sheet can be
 * chosen by position or by name. If the sheet is not found, the grid is left as it was, which is
 * null if nothing was loaded yet.
 */
using System;
using System.Data;
using System.IO;
using CommissioningCommon.Excel.LowLevel;

namespace CommissioningCommon.Excel
{
    public class XLSReader
    {
        /// <summary>
        /// Indexes into this array start at 0 and follow the DataTable's row and column order.
        /// </summary>
        private String[,] data; //[rows][cols] note that Excel begin the counters at 1

        public XLSReader()
        {
        }

        public void Load(String filename, int sheet)
        {
            // The stream is closed before WorkbookData is read, so this relies on the reader
            // taking in the workbook contents inside its constructor.
            FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            ExcelDataReader excelReader;
            try
            {
                excelReader = new ExcelDataReader(stream);
            }
            finally
            {
                stream.Close();
            }
            // If the index is past the last sheet, nothing is loaded and any earlier grid stays in
            // place.
            if (excelReader.WorkbookData.Tables.Count > sheet)
            {
                System.Data.DataTable table = excelReader.WorkbookData.Tables[sheet];
                this.data = new String[table.Rows.Count, table.Columns.Count];
                int i = 0;
                foreach (System.Data.DataRow row in table.Rows)
                {
                    int j = 0;
                    foreach (Object obj in row.ItemArray)
                    {
                        // Every cell, empty ones included, is stored as its ToString text, so
                        // numbers and dates arrive as formatted strings.
                        data[i, j] = obj.ToString();
                        j++;
                    }
                    i++;
                }
            }
        }

        public void Load(String filename, String sheet)
        {
            FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            ExcelDataReader excelReader;
            try
            {
                excelReader = new ExcelDataReader(stream);
            }
            finally
            {
                stream.Close();
            }
            // The sheet is looked up by table name, and a name that is not found leaves the grid
            // unchanged.
            if (excelReader.WorkbookData.Tables.Contains(sheet))
            {
                System.Data.DataTable table = excelReader.WorkbookData.Tables[sheet];
                this.data = new String[table.Rows.Count, table.Columns.Count];
                int i = 0;
                foreach (System.Data.DataRow row in table.Rows)
                {
                    int j = 0;
                    foreach (Object obj in row.ItemArray)
                    {
                        data[i, j] = obj.ToString();
                        j++;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// do not chek bounds!!
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public String Get(int row, int col)
        {
            return this.data[row, col];
        }
    }
}
