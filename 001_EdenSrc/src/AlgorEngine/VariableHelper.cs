/*
 * Provides static helpers for algorithm scripts: value formatting against a mask, text
 * substitution and lookup driven by pairs of runtime array variables, and building or reading row
 * arrays for tables held by SqlClient. The array-based methods fetch both arrays by name from the
 * IAlgorRuntime and pair their elements by index. ReplSelect relies on the runtime array matching
 * the table's column order and count, such as one filled from SqlReadRTF or SqlZerujT on the same
 * table index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.AlgorEngine
{
  public static class VariableHelper
  {
    /// <summary>
    /// The mask picks the parse: a value and mask that each have at least two '.' or two '-' are
    /// tried as a date and cut to the mask's length; otherwise a mask with '.' formats as decimal,
    /// and any other mask formats as int. For example, value "12.5" with mask "0.00" splits into
    /// two dot parts, skips the date branch and gives "12.50" if the current culture accepts that
    /// decimal text. Unparsable values come back as their plain text.
    /// </summary>
    public static string Format<T>(T value, string mask)
    {
      if (string.IsNullOrEmpty(value.ToString())) return string.Empty;

      var valueParts = value.ToString().Split('.');
      var maskParts = mask.Split('.');
      var valueParts2 = value.ToString().Split('-');
      var maskParts2 = mask.Split('-');
      if ((valueParts.Length > 2 || valueParts2.Length > 2) && (maskParts.Length > 2 || maskParts2.Length > 2))
      {
        DateTime dt;
        if (DateTime.TryParse(value.ToString(), out dt) && dt.ToString(mask).Length >= mask.Length) return dt.ToString(mask).Substring(0, mask.Length);
      }

      if (mask.Contains("."))
      {
        decimal nval;
        if (decimal.TryParse(value.ToString(), out nval)) return nval.ToString(mask);
      }
      else
      {
        int nval;
        if (int.TryParse(value.ToString(), out nval)) return nval.ToString(mask);
      }

      return value.ToString();
    }

    #region Zastępowania po tabeli (Zastap_s_t1_t2)

    public static string ReplaceT(IAlgorRuntime runtime, string s, string t1, string t2)
    {
      string r = s;
      var tab1 = runtime.GetArrayVariableValue(t1);
      var tab2 = runtime.GetArrayVariableValue(t2);

      // Replacements apply in array order to the accumulating result, but the Contains test checks
      // the original s, so a key created only by an earlier replacement is not matched.
      if (tab1 != null && tab2 != null)
        for (int i = 0; i < tab1.Length; i++)
          if (s.Contains(tab1[i].ToString()))
            r = r.Replace(tab1[i].ToString(), tab2[i].ToString());

      return r;
    }

    public static string ReplaceTEmpty(IAlgorRuntime runtime, string s, string t1, string t2)
    {
      string r = s;
      var tab1 = runtime.GetArrayVariableValue(t1);
      var tab2 = runtime.GetArrayVariableValue(t2);

      if (tab1 != null && tab2 != null)
        for (int i = 0; i < tab1.Length; i++)
          if (s.Contains(tab1[i].ToString()))
          {
            // An empty or "NULL" replacement for any matching key blanks the whole result and
            // stops further replacements.
            if (string.IsNullOrEmpty(tab2[i].ToString()) || tab2[i].ToString() == "NULL")
            {
              r = "";
              break;
            }
            r = r.Replace(tab1[i].ToString(), tab2[i].ToString());
          }

      return r;
    }

    public static bool EqualsT(IAlgorRuntime runtime, string s, string st, string c, string ct)
    {
      var st1 = runtime.GetArrayVariableValue(st);
      var st2 = runtime.GetArrayVariableValue(ct);

      if (st1 != null && st2 != null)
      {
        // Only the first index whose st element equals s decides the result: true when the ct
        // element at that same index equals c.
        for (int i = 0; i < st1.Length; i++)
          if (st1[i].ToString() == s)
            return st2[i].ToString() == c;

        Messages.ShowMessage(st2.ToString());
      }
      return false;
    }
    #endregion

    #region Szybsze przypisanie 

    /// <summary>
    /// Builds one zero-like value per column type of the table (false, typed zeros, or empty string
    /// for any other type), or an empty array when the table is missing.
    /// </summary>
    public static object SqlZerujT(int iTable = 0)
    {
      var table = SqlClient.GetTable(iTable);

      if (table == null) return new object[0];

      var types = table.GetColumnTypes();
      var allo = new List<object>(types.Length);
      foreach (Type type in types)
      {
        if (type == typeof(bool)) allo.Add(false);
        else if (type == typeof(short)) allo.Add((short)0);
        else if (type == typeof(int)) allo.Add(0);
        else if (type == typeof(long)) allo.Add((long)0);
        else if (type == typeof(decimal)) allo.Add(decimal.Zero);
        else if (type == typeof(double)) allo.Add(0d);
        else allo.Add(string.Empty);
      }
      return allo.ToArray();
    }

    /// <summary>
    /// Returns false with an empty array once no next row is available; otherwise each value
    /// becomes text with commas turned into periods.
    /// </summary>
    public static bool SqlReadRTF(int iTable, out object tabl)
    {
      var res = SqlClient.GetNextRowValues(iTable);
      tabl = res == null ? new string[0] : res.Cast<object>().Select(x => x.ToString().Replace(',', '.')).ToArray();
      return res != null;
    }

    public static string ReplSelect(IAlgorRuntime runtime, int iTable, string tabl, string mypole)
    {
      var table = SqlClient.GetTable(iTable);
      var values = (object[])runtime.GetArrayVariableValue(tabl);
      if (table == null || values == null || table.ColCount != values.Length) return string.Empty;

      // The added space keeps the character lookup right after a column name inside the string
      // when the name ends the text.
      mypole += " ";
      int index = 0;
      foreach (var col_name in table.GetColumnNames())
      {
        // Only the first occurrence of each column name is replaced, and index keeps values
        // aligned with column order. For example, "NAME(1,3)" with the value "ABCDEF" becomes
        // "BCD".
        if (mypole.Contains(col_name))
        {
          var replaceIndex = mypole.IndexOf(col_name, StringComparison.Ordinal);
          string replaceValue;
          if (mypole[replaceIndex + col_name.Length] == '(')
          {
            var rstart = replaceIndex + col_name.Length;
            // A missing ')' or an unparsable number stops processing, leaving the remaining
            // columns unreplaced.
            var rend = mypole.IndexOf(')', rstart); if (rend < 1) break;
            var comma = mypole.IndexOf(',', rstart, rend - rstart);
            if (comma < 1)
            {
              int startPos;
              if (!int.TryParse(mypole.Substring(rstart + 1, rend - rstart - 1), out startPos)) break;
              replaceValue = values[index].ToString().Substring(startPos);
              mypole = mypole.Remove(replaceIndex, rend - replaceIndex + 1);
            }
            else
            {
              var startStr = mypole.Substring(rstart + 1, comma - rstart - 1);
              var lengthStr = mypole.Substring(comma + 1, rend - comma - 1);
              int startPos, length;
              if (!int.TryParse(startStr, out startPos) || !int.TryParse(lengthStr, out length)) break;
              replaceValue = values[index].ToString().Substring(startPos, length);
              mypole = mypole.Remove(replaceIndex, rend - replaceIndex + 1);
            }
          }
          else
          {
            replaceValue = values[index].ToString();
            mypole = mypole.Remove(replaceIndex, col_name.Length);
          }
          mypole = mypole.Insert(replaceIndex, replaceValue);
        }
        ++index;
      }
      return mypole.Trim();
    }
    #endregion

    #region Przepięcie tabeli

    /// <summary>
    /// Returns a new array with the values appended; the input array is not modified.
    /// </summary>
    public static object[] TablAdd(object[] table, params object[] valuesToAdd)
    {
      return table.Concat(valuesToAdd).ToArray();
    }
    #endregion
  }
}
