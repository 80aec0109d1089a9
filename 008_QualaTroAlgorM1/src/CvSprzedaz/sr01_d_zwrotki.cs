/*
 * Sets term_p to d_zwrotki plus dni_zwrotki days, passed through the database function
 * public.termin_czarny, or clears it when only the date is missing.
 */
using QualaTro.Algor;
using System;
namespace QualaTro.Algor.M1.CvSprzedaz
{
  public class SR01_d_zwrotki : AlgorBase
  {
    public void A03()
    {
      TGr = ReadField("term_p", "dni_zwrotki", "d_zwrotki");
      // With an empty or non-positive day count, neither branch runs and term_p stays unchanged.
      var s0 = !IsEmpty(TGr[1]) && TGr[1] > 0 &&
        !IsEmpty(TGr[2]); if (s0)
      {
        var x1 = TGr[2].AddDays(TGr[1]);
        SqlSetCommand("select public.termin_czarny(:d::date)");
        SqlAddParameterT<DateTime>("d", x1);
        SqlOpenQuery();
        R = ReadSelect(0);
        x1 = R[0];
        SaveField("term_p", x1);
      }
      else if (!IsEmpty(TGr[1]) && TGr[1] > 0 &&
        IsEmpty(TGr[2]))
        SaveField("term_p", NULL);
    }
  }
}
