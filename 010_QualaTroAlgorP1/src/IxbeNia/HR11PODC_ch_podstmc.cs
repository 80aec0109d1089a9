/*
 * Derives ch_podstmc_odz from ch_podstmc for the given rok and mc, reducing the amount by
 * percentages returned from place.skladki_active in a database query.
 */
using System.Data.SqlTypes;
using System.Dynamic;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia {
  public class HR11PODC_ch_podstmc : AlgorBase {
    public void A03()
      {
      T = ReadField("rok","mc","ch_podstmc","ch_podstmc_odz");
      // Skips the calculation when rok is empty.
      if (!IsEmpty(T[0]))
        {
        // Computes kw times one minus elements 1, 3 and 5 of the skladki_active array as
        // percentages, rounded to two places.
        s2 = @"
            		select
            		round(:kw*(1-(((place.skladki_active(:r::int2,:m::int2))[1]+
            			(place.skladki_active(:r::int2,:m::int2))[3])/100*1.000)-
            			((place.skladki_active(:r::int2,:m::int2))[5]/100)),2)
            		";
        SqlSetCommand(s2);
        SqlAddParameter("r",T[0]);
        SqlAddParameter("m",T[1]);
        SqlAddParameterT<decimal>("kw",T[2]);
        SqlOpenQuery(0);
        KW=ReadSelect(0);
        // Writes the result only when ch_podstmc_odz is empty, so a value already entered is kept.
        if (IsEmpty(T[3]))
          SaveField("ch_podstmc_odz",KW[0]);
        }
      }
    }
  }
