/*
 * Prints rows of a runtime data table through MyImageHelper.DruY, one call per row that passes an
 * optional single-column filter. The caller passes the table name, the print format and the name
 * of a runtime variable that holds column indexes. Each selected row is copied into a reused
 * argument array whose slot 0 is the format. A table name ending in "*" turns the name into a
 * prefix, so every table whose key starts with it is printed.
 */
using System;
using System.Linq;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.AlgorEngine
{
    public static partial class DtvHelper
    {
        /// <summary>
        /// The item array holds the table, format and column-variable name, plus, only when exactly
        /// six items are given, the filter column index, the comparison operator and the value to
        /// compare against. Returns the result of the last DruY call, or 0 if nothing was printed.
        /// </summary>
        public static int DTVDruY(AlgorRuntime.IAlgorRuntime runtime, params dynamic[] item)
        {
            var dictDtv = runtime.ReadDtv();
            string table = item[0].ToString();
            string format = item[1].ToString();
            string column = item[2].ToString();
            // A bXIndex of 0 means no filter, so column 0 itself can never be used as a filter
            // column.
            int bXIndex = 0;
            string znak = "";
            int result = 0;

            // A disabled format prints nothing and returns 0 before any other argument is read.
            if (runtime.DisabledDruFormats.Contains(format))
            {
                return result;
            }
            // With any count other than six the filter arguments are ignored.
            if (item.Length == 6)
            {
                bXIndex = (int)item[3];
                znak = (string)item[4];
            }
            int colCnt;
            // The variable must hold an array of column indexes; one extra slot is reserved for
            // the format.
            dynamic[] colDateVar = runtime.GetVariableValue(column);
            if (colDateVar != null)
            {
                colCnt = colDateVar.Length + 1;
            }
            else
            {
                Messages.ShowMessage("Brak tabeli kolumn dla DTVDru", "Komunikat");
                return result;
            }

            // For example, a column array {2, -1, 5} gives cols = [format, row[2], "", row[5]].
            object[] cols = new object[colCnt];
            cols[0] = format;
            if (table.EndsWith("*"))
            {
                // Replace removes every asterisk, not just the trailing one, before the prefix
                // match.
                table = table.Replace("*", "");                
                foreach (var tb in dictDtv)
                {
                    if (tb.Key.StartsWith(table))
                    {
                        var tbName = tb.Key;
                        foreach (var row in dictDtv[tbName])
                        {
                            // A row that fails the comparison hits continue and is skipped. A row
                            // that passes leaves the switch through break and goes on to the copy
                            // below.
                            if (bXIndex > 0)
                            {
                                switch (znak)
                                {
                                    // The "==" and "!=" operators compare the text forms of both
                                    // values. The ordering operators compare them as dynamic
                                    // values, so their runtime types must support the operator.
                                    case "==":
                                        
                                        if (dictDtv[tbName][row.Key][bXIndex].ToString() != item[5].ToString())
                                        {
                                            continue;
                                        }
                                        break;
                                    case "!=":
                                        if (dictDtv[tbName][row.Key][bXIndex].ToString() == item[5].ToString())
                                        {
                                            continue;
                                        }
                                        break;
                                    case ">=":
                                        if (!(dictDtv[tbName][row.Key][bXIndex] >= item[5]))
                                        {
                                            continue;
                                        }
                                        break;

                                    case "<=":
                                        if (!(dictDtv[tbName][row.Key][bXIndex] <= item[5]))
                                        {
                                            continue;
                                        }
                                        break;
                                    case ">":
                                        if (!(dictDtv[tbName][row.Key][bXIndex] > item[5]))
                                        {
                                            continue;
                                        }
                                        break;
                                    case "<":
                                        if (!(dictDtv[tbName][row.Key][bXIndex] < item[5]))
                                        {
                                            continue;
                                        }
                                        break;
                                    // An unrecognised operator skips every row, so nothing from
                                    // this table is printed.
                                    default:
                                        continue;
                                }
                            }
                            // cols is shared across rows, but every slot from 1 to colCnt-1 is
                            // overwritten here, so no value carries over from the previous row.
                            int iStart = 0;
                            foreach (var cl in colDateVar)
                            {
                                iStart++;
                                // A negative index asks for an empty string in that position
                                // instead of a row value.
                                if (cl >= 0)
                                    cols[iStart] = row.Value[cl];
                                else
                                    cols[iStart] = string.Empty;
                            }
                            
                            // Only the last row's return value survives in result.
                            result = MyImageHelper.DruY(runtime, cols);
                        }
                    }
                }
            }
            else if (dictDtv.ContainsKey(table))
            {
                // When the name has no "*", only an exact key match is printed. A missing table
                // returns 0 without any message.
                foreach (var row in dictDtv[table])
                {       
                    if (bXIndex > 0)
                    {
                        switch (znak)
                        {
                            case "==":
                                if (dictDtv[table][row.Key][bXIndex].ToString() != item[5].ToString())
                                {
                                    continue;
                                }
                                break;
                            case "!=":
                                if (dictDtv[table][row.Key][bXIndex].ToString() == item[5].ToString())
                                {
                                    continue;
                                }
                                break;
                            case ">=":
                                if (!(dictDtv[table][row.Key][bXIndex] >= item[5]))
                                {
                                    continue;
                                }
                                break;

                            case "<=":
                                if (!(dictDtv[table][row.Key][bXIndex] <= item[5]))
                                {
                                    continue;
                                }
                                break;
                            case ">":
                                if (!(dictDtv[table][row.Key][bXIndex] > item[5]))
                                {
                                    continue;
                                }
                                break;
                            case "<":
                                if (!(dictDtv[table][row.Key][bXIndex] < item[5]))
                                {
                                    continue;
                                }
                                break;
                            default:
                                continue;
                        }
                    }
                    var iStart = 0;
                    foreach (var cl in colDateVar)
                    {
                        iStart++;
                        if (cl >= 0)
                            cols[iStart] = row.Value[cl];
                        else
                            cols[iStart] = string.Empty;
                    }
                    // As in the prefix branch, each selected row triggers its own DruY call.
                    result = MyImageHelper.DruY(runtime, cols);
                }
            }
            // result stays 0 when the format is disabled, the column variable is missing, the
            // table is absent or no row passes the filter.
            return result;
        }


    }
}
