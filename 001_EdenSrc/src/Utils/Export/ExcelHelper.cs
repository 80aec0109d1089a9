/*
 * Converts 1-based column and row numbers into spreadsheet letter names and cell references such
 * as "AB7".
 */
using System;

namespace Eden.Src.Utils.Export
{
    public static class ExcelHelper
    {
        public static string GetExcelColumnName(int columnNumber)
        {
            int dividend = columnNumber;
            string columnName = String.Empty;

            while (dividend > 0)
            {
                // The digits have no zero, so one is subtracted before taking the remainder; for
                // 28: (27 % 26) gives 1, so 'B', then (28 - 1) / 26 gives 1, so 'A', making "AB".
                // Zero or negative input returns an empty string.
                var modulo = (dividend - 1) % 26;
                columnName = Convert.ToChar(65 + modulo) + columnName;
                dividend = (dividend - modulo) / 26;
            }

            return columnName;
        }

        public static string GetExcelCell(int rowNumber, int columnnNumber)
        {
            return String.Format("{0}{1}", GetExcelColumnName(columnnNumber), rowNumber);
        }
    }
}
