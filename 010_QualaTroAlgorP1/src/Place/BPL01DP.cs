/*
 * Asks the user for a transfer date, offering the database's current date as the default, and
 * writes it to the chosen pl_listy rows. The rows are either the grid selection or the current
 * record. The grid is then refreshed.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
	/// <summary>
	/// PL___DP - funkcje dla przycisku
	/// </summary>
      public class BPL01DP : AlgorBase
      {
            /// <summary>
            /// Wstawienie daty w przelewie (P1)
            /// </summary>
            public void A00()
            {
                  // Nothing happens when the panel has no records.
                  il = RecCount();
                  if (il > 0)
                  {
                        T1 = (object[])ReadField(new string[] { "id", "rodzaj_wypl" });
                        r = ToInt(rokKal);
                        m = ToInt(mcKal);
                        TN = RMKalArchiw("P1", r, m);
                        if (TN) { }

                        // The selected ids go straight into the IN list. If nothing is selected,
                        // the current record's id from T1 is used instead.
                        st = GridSelRow();
                        if (IsEmpty(st))
                              st = T1[0];

                        // The default date comes from the server, not the client clock.
                        SqlSetCommand(" SELECT now()::date ", 0);
                        SqlOpenQuery(0, null);
                        TData = (object[])ReadSelect(0);
                        data = TData[0];

                        data = MyInputBox("NullDateTimePicker", "Wprowadź datę przelewu", ToString(data), "");
                        // Cancel leaves the rows unchanged. An empty entry stores NULL, which
                        // clears the date.
                        if (data == "Cancel")
                              return;

                        if (data == "")
                              data = NULL;
                        else
                              data = ToDate(data);

                        pn = PanelName();
                        // Future dates are skipped. A NULL date passes because it falls back to
                        // 1999-01-01. Rows whose typ_wypl matches X, case-insensitively, are
                        // skipped.
                        s1 = "UPDATE pl_listy SET data_przelewu =:data :: date WHERE  id in ( " + st + ")  and coalesce(:data::date,'1999-01-01') <= now()::date and coalesce(typ_wypl,'')!~*'X'";
                        SqlSetCommand(s1);
                        SqlAddParameterT<DateTime>("data", data);
                        SqlOpenDml();
                        GridRefresh(pn, st);
                  }
            }
      }
}
