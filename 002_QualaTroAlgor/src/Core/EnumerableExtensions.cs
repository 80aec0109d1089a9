using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace QualaTro.Algor.Core
{
   /// <summary>
   /// The scripts' table helpers. A table is an object[] (Tabl, ReadField, ReadSelect) or, for
   /// named values, a Dictionary&lt;string, object&gt;; null counts as an empty table.
   /// </summary>
   public static class EnumerableExtensions
   {
      /// <summary>
      /// The array itself as a table.
      /// </summary>
      public static object[] Tabl(this object[] values)
      {
         return values;
      }

      public static int TablCount(object table)
      {
         return table is ICollection c ? c.Count : 0;
      }

      public static object TablCopy(object table)
      {
         return table is IDictionary<string, object> d ? new Dictionary<string, object>(d) : TablCopy(table, 0);
      }

      /// <summary>
      /// The elements from index i to the end.
      /// </summary>
      public static object TablCopy(object table, int i)
      {
         return ToTabl(table).Skip(i).ToArray();
      }

      public static object[] TablAdd(object table, params object[] valuesToAdd)
      {
         return ToTabl(table).Concat(valuesToAdd ?? new object[0]).ToArray();
      }

      public static object[] TablAddT(object t1, object t2)
      {
         return ToTabl(t1).Concat(ToTabl(t2)).ToArray();
      }

      /// <summary>
      /// Element by element; a missing or null element counts as 0, and where either element is
      /// not a number (a label) the first table's element stays, or the second's where the first is empty.
      /// </summary>
      public static object[] TablSum(object t1, object t2)
      {
         return Zip(t1, t2, (a, b) => a + b);
      }

      public static object[] TablSubtract(object t1, object t2)
      {
         return Zip(t1, t2, (a, b) => a - b);
      }

      /// <summary>
      /// The first value that is neither null nor DBNull, else null.
      /// </summary>
      public static object Coalesce(params object[] values)
      {
         return values.FirstOrDefault(v => v != null && !(v is DBNull));
      }

      /// <summary>
      /// Element by element: the value, or the default at the same index where the value is null.
      /// </summary>
      public static object[] CoalesceT(object values, object defaultValues)
      {
         var v = ToTabl(values);
         var d = ToTabl(defaultValues);
         return Enumerable.Range(0, Math.Max(v.Length, d.Length))
            .Select(i => Coalesce(i < v.Length ? v[i] : null, i < d.Length ? d[i] : null)).ToArray();
      }

      private static object[] ToTabl(object table)
      {
         if (table == null) return new object[0];
         if (table is object[] a) return a;
         if (table is IEnumerable e && !(table is string)) return e.Cast<object>().ToArray();
         return new[] { table };
      }

      private static object[] Zip(object t1, object t2, Func<dynamic, dynamic, object> op)
      {
         var a = ToTabl(t1);
         var b = ToTabl(t2);
         return Enumerable.Range(0, Math.Max(a.Length, b.Length))
            .Select(i => IsNumberOrEmpty(a, i) && IsNumberOrEmpty(b, i) ? op(ValueOrZero(a, i), ValueOrZero(b, i)) : Label(a, b, i)).ToArray();
      }

      /// <summary>A text column keeps the total's label; an empty one (as SqlZerujT leaves it) takes the row's.
      /// A true/false column (SqlZerujT's false) becomes true once a row's is.</summary>
      private static object Label(object[] a, object[] b, int i)
      {
         var v = i < a.Length ? a[i] : null;
         if (v is bool && i < b.Length && b[i] is bool) return (bool)v || (bool)b[i];
         return v == null || v is DBNull || v as string == "" ? (i < b.Length ? b[i] : v) : v;
      }

      private static bool IsNumberOrEmpty(object[] t, int i)
      {
         var v = i < t.Length ? t[i] : null;
         return v == null || v is DBNull || v is sbyte || v is byte || v is short || v is ushort || v is int || v is uint
            || v is long || v is ulong || v is float || v is double || v is decimal || v is TimeSpan;
      }

      private static dynamic ValueOrZero(object[] t, int i)
      {
         return i < t.Length && t[i] != null && !(t[i] is DBNull) ? t[i] : 0;
      }
   }
}
