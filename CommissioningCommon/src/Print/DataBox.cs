using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CommissioningCommon.Print
{
        /// <summary>
    /// This object contains status data en images that represents a Data Box (table).
    /// The text and images are CellInfo objects that are stored in a two dimension manner as rowList
    /// Use the public fields to access or alter them.
    /// The Data Box contain a number of columns, a number of rows including a header row. If desired the
    /// text can be centered.
    /// </summary>
    public class DataBox
    {
        public class CellInfo
        {
            public Image Image
            {
                get { return image; }
            }
            public string Text
            {
                get { return text; }
            }

            private string text = "";
            private Image image;

            public CellInfo(string text, Image image)
            {
                this.text = text;
                this.image = image;
            }
        }

        private int colCount;
        /// <summary>
        /// Returns the number of columns of the Data Box.
        /// </summary>
        public int ColumnCount
        {
            get { return colCount; }
        }
        private int rowCount;
        /// <summary>
        /// Returns the number of rows of the Data Box. This is including the header
        /// </summary>
        public int RowCount
        {
            get { return rowCount; }
        }
        private Dictionary<int, string> headerTexts; 
        private Dictionary<int, int> colWidths;
        private Dictionary<int, Dictionary<int, CellInfo>> rowList;
        private Dictionary<int, bool> centeredList; 

        /// <summary>
        /// Constructor of the Data Box. Only the number of Columns and the number of Rows must be provided
        /// </summary>
        /// <param name="cols">The number of columns</param>
        /// <param name="rows">The number of rows including the header</param>
        public DataBox(int cols, int rows)
        {
            this.colCount = cols;
            this.rowCount = rows;
            headerTexts = new Dictionary<int, string>(cols);
            colWidths = new Dictionary<int, int>(cols);
            centeredList = new Dictionary<int, bool>(cols);
            rowList = new Dictionary<int, Dictionary<int, CellInfo>>(rows);
        }

        /// <summary>
        /// Setter function for the Header text
        /// </summary>
        /// <param name="texts">Array of strings for each header cell</param>
        /// <returns>ture if successfull</returns>
        public bool SetHeaderTexts(string[] texts)
        {
            if (texts.Length != colCount)
                return false;
            
            for (int c = 0; c < texts.Length; c++ )
            {
                headerTexts[c] = texts[c];
            }
            return true;
            
        }

        /// <summary>
        /// Setter function for the columns width of the Data Box
        /// </summary>
        /// <param name="ints">The all columns width in an integer array</param>
        /// <returns>true is successfull</returns>
        public bool SetColWidths(int[] ints)
        {
            if (ints.Length != colCount)
                return false;

            for (int c = 0; c < ints.Length; c++ )
            {
                colWidths[c] = ints[c];
            }
            return true;
        }

        /// <summary>
        /// Setter function to handle the text alignment in the cells of the Data Box
        /// </summary>
        /// <param name="centered">TRUE for Centered, FALSE for otherwise</param>
        /// <returns>TRUE if successfull</returns>
        public bool SetCentered(bool[] centered)
        {
            if (centered.Length != colCount)
                return false;

            for (int c = 0; c < centered.Length; c++ )
            {
                centeredList[c] = centered[c];
            }
            return true;
        }

        /// <summary>
        /// Adding a new row to the table that will also be the normal case when the table is empty
        /// </summary>
        /// <param name="rowStrings">An array of strings for each cell in the new row</param>
        /// <param name="rowImages">An array of images for each cell in the new row</param>
        public bool AddRow(string[] rowStrings, Image[] rowImages)  
        {
            if (rowStrings.Length != colCount || rowImages.Length != colCount) //wrong number of cells
                return false;
            if(rowList.Count == rowCount) //Table is full, no more rows allowed 
                return false;

            //create a new row and add to to the row list
            Dictionary<int, CellInfo> newRow = new Dictionary<int,CellInfo>(colCount);
            for (int c = 0 ; c < rowStrings.Length; c++)
            {
                newRow.Add(c, new CellInfo(rowStrings[c], rowImages[c]));
            }
            rowList.Add(rowList.Count, newRow);
            return true; //succes
        }

        public string GetHeaderText(int index)
        {
            if (index < colCount) 
                return headerTexts[index];

            return ""; //invalid index
        }

        public int GetColWidth(int index)
        {
            if (index < colCount)
                return colWidths[index];
            return -1; //invalid index
        }

        public bool GetCentered(int index)
        {
            if (index < colCount)
                return centeredList[index];
            return false; //invalid index
        }

        public CellInfo GetCell(int rowIndex, int colIndex)
        {
            if (rowIndex < rowList.Count && colIndex < colCount)
                return rowList[rowIndex][colIndex];

            return new CellInfo("", null); //invalid index
        }

    }
}
