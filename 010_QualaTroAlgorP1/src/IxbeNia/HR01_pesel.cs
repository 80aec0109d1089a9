/*
 * Validates the pesel field with a database function and, when it is valid, fills in the birth
 * date and sex fields from further database queries. A02 must run before A03, because A03 relies
 * on the result A02 stores in T.
 */
using System;


namespace QualaTro.Algor.P1.IxbeNia
{
  public class HR01_pesel : AlgorBase
  {
    public void A02()
    {
      P = ReadField("pesel");
      SqlSetCommand(" SELECT iksys.valid_pesel(:_pesel::text) ");
      SqlAddParameterT<string>("_pesel", P[0]);
      SqlOpenQuery();
      T = ReadSelect();
      // A zero result shows a message but does not stop anything; T keeps the result for A03.
      if (T[0] == 0) ShowM("Pesel niepoprawny", "Komunikat", 0, 2);
    }

    public void A03()
    {
      // Runs only when A02 left a nonzero validation result in T.
      if (T[0] != 0)
      {
        DN = ReadField("pesel", "d_urodzenia", "plec");
        SqlSetCommand(" SELECT kadry.data_ur(:_pesel::varchar,:_data_ur::date) ");
        SqlAddParameterT<string>("_pesel", DN[0]);
        SqlAddParameterT<DateTime>("_data_ur", DN[1]);
        SqlOpenQuery();
        D = ReadSelect();
        SqlSetCommand(" SELECT kadry.plec(:_pesel::varchar,:_data_ur::varchar) ");
        SqlAddParameterT<string>("_pesel", DN[0]);
        SqlAddParameterT<string>("_data_ur", DN[2]);
        SqlOpenQuery();
        N = ReadSelect();
        // Writes back the first value returned by each of the two queries.
        SaveField("d_urodzenia", D[0], "plec", N[0]);
      }
    }
  } // End of Public Class HR01_pesel
}
