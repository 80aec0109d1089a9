/*
 * Reads a DataTable one row at a time through IDataTableAdapter and also reports its column names,
 * types and counts. Both read methods share the currentRow index, which starts at -1 and is
 * advanced before each read, so the first read on a new adapter returns row 0. Once the reads pass
 * the last row they return null, and Reset sets the index back to -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Data adapter for DataTable objects
    /// </summary>
    public class DataTableAdapter : IDataTableAdapter, IDisposable
    {
        private readonly DataTable underlying;
        /// <summary>
        /// A value of -1 means no row has been read yet, and CurrentRow reports this value
        /// unchanged.
        /// </summary>
        private int currentRow = -1;

        public DataTableAdapter(DataTable underlying)
        {
            this.underlying = underlying;
        }//ctor

        public void Dispose()
        {
            // Disposing the adapter also disposes the DataTable given to the constructor, so that
            // table should not be used afterwards.
            underlying.Dispose();
        }//Dispose

        public object[] GetNextRowValues()
        {
            currentRow++;
            // With 3 rows, the fourth call moves the index to 3 and returns null, and every later
            // call keeps increasing it.
            if(currentRow >= underlying.Rows.Count)
                return null;
            else
                return underlying.Rows[currentRow].ItemArray.Cast<object>().ToArray();
        }//GetNextRowValues

        public int RowCount
        {
            get { return underlying.Rows.Count; }
        }//RowCount

        public Type[] GetColumnTypes()
        {
            return underlying.Columns.Cast<DataColumn>().Select(column => column.DataType).ToArray();
        }//GetColumnTypes

        public string[] GetColumnNames()
        {
            return underlying.Columns.Cast<DataColumn>().Select(column => column.ColumnName).ToArray();
        }//GetColumnNames

        public int ColCount
        {
            get { return underlying.Columns.Count; }
        }//ColCount

        public int CurrentRow
        {
            get { return currentRow; }
        }//CurrentRow

        public IDictionary<string, object> GetNextRowValuesAsDict()
        {
            this.currentRow++;
            if (this.currentRow >= this.underlying.Rows.Count)
                return null;
            else 
            {
                Dictionary<string, object> resDict = new Dictionary<string, object>(this.underlying.Columns.Count);
                foreach (DataColumn c in underlying.Columns)
                {
                    // Keys are column names, so the dictionary holds one entry per column of the
                    // current row.
                    resDict[c.ColumnName] = this.underlying.Rows[this.currentRow][c.ColumnName];
                }
                return resDict;
            }
               
        }//GetNextRowValuesAsDict

        public IDictionary<string, object> GetPreviousRowValuesAsDict()
        {
            this.currentRow--;
            return this.GetNextRowValuesAsDict();
        }//GetPreviousRowValuesAsDict

        public void Reset() 
        {
            this.currentRow = -1;
        }
    }
}
