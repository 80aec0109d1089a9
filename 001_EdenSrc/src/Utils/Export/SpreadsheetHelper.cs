/*
 * Converts stored border types and colour strings into the spreadsheet library's border indexes
 * and into Color values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Syncfusion.XlsIO;

namespace Eden.Src.Utils.Export
{
    public static class SpreadsheetHelper
    {
        /// <summary>
        /// This is a lazy iterator, so an unknown type throws only when the result is enumerated. X
        /// yields the two diagonals, while Frame and Chessboard both yield the four outer edges.
        /// </summary>
        public static IEnumerable<ExcelBordersIndex> GetBorders(ExcelBorderType type)
        {
            switch (type)
            {
                case ExcelBorderType.X:
                    yield return ExcelBordersIndex.DiagonalDown;
                    yield return ExcelBordersIndex.DiagonalUp;
                    break;
                case ExcelBorderType.Frame:
                case ExcelBorderType.Chessboard:
                    yield return ExcelBordersIndex.EdgeBottom;
                    yield return ExcelBordersIndex.EdgeLeft;
                    yield return ExcelBordersIndex.EdgeTop;
                    yield return ExcelBordersIndex.EdgeRight;
                    break;
                default:
                    throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// The hex digits after "#" are read as one 32-bit ARGB value, so "#FFFF0000" gives opaque
        /// red. Text without "#" is treated as a known colour name.
        /// </summary>
        public static Color GetColor(string color)
        {
            if (color.StartsWith("#"))
                return Color.FromArgb(Int32.Parse(color.Replace("#", ""), System.Globalization.NumberStyles.HexNumber));
            else
                return Color.FromName(color);
        }
    }
}
