/*
 * Recomputes delay days and interest when dni_zwloki differs from the value A01 stored in TO, so
 * A01 must run first; empty days are derived from term_p and d_zaplaty, and interest is kwota ×
 * days / 365 × procent / 100.
 */
using System;

using QualaTro.Algor;

namespace QualaTro.Algor.F1.CvFinanse
{
  public class FR04S_dni_zwloki : AlgorBase
  {
    public void A01() // dni_zwloki
    {
      TO = ReadField("dni_zwloki");
    }

    /// <summary>
    /// Obsługa
    /// </summary>
    public void A03()
    {
      T = ReadField("dni_zwloki", "term_p", "d_zaplaty");
      if (!Equals(TO[0], T[0]))
      {
        if (IsEmpty(T[0]) && !IsEmpty(T[2]) && !IsEmpty(T[1]))
        {
          // A term_p of 2020-01-01 is kept as is; any other date is first replaced by the result
          // of termin_czarny.
          if (!Equals(T[1], DateTime.Parse("2020-01-01")))
          {
            // termin czarny
            SqlSetCommand("select public.termin_czarny(:d::date)", 0);
            SqlAddParameterT<DateTime>("d", T[1]);
            SqlOpenQuery(0);
            R = ReadSelect(0);
            T[1] = R[0];
          }

          // Example: 2020-03-11 minus 2020-03-01 gives 10 days.
          TimeSpan timeSpan = T[2] - T[1];
          SaveField("dni_zwloki", timeSpan.Days, "term_p", T[1]);
        }

        T = ReadField("k_odsetek", "kwota", "dni_zwloki", "procent", "konto");
        // Takes the rounding digits from a row whose konto is a prefix of the account, or 2 when
        // no row matches.
        SqlSetCommand("SELECT zaokr FROM ks_ods_konto where :konto~('^'||konto) limit 1", 0);
        SqlAddParameterT<string>("konto", T[4]);
        SqlOpenQuery(0);
        R = ReadSelect(0);
        int zaokr = 2;
        if (IsSelect)
        {
          zaokr = R[0];
        }

        T[1] = Coalesce(T[1], 0);
        T[2] = Coalesce(T[2], 0);
        T[3] = Coalesce(T[3], 0);

        // naliczanie odsetek
        SaveField("k_odsetek", Round(T[1] * T[2] / 365 * T[3] / 100, zaokr));
      }
    }
  }
}
