/*
 * Recomputes the kurs field when nr_tabeli changes, passing currency id, date, table number and
 * current rate to iksys.kurs_walut and saving its result.
 */
using System;
using System.Windows.Forms;
using Npgsql;

namespace QualaTro.Algor.M1.TorneVex
{
  public class PRO00SFAK_nr_tabeli: QualaTro.Algor.AlgorBase
  {
    public void A02()
    {
      T = ReadField(new string[] { "id_ks_waluta", "data_kurs", "nr_tabeli", "kurs" });
      K = ReadFieldOld(new string[] { "id_ks_waluta", "data_kurs", "nr_tabeli" });
      // Only the two nr_tabeli readings are compared, so a changed date or currency alone skips
      // the query.
      if (!Equals(T[2], K[2]))
      {
        SqlSetCommand("SELECT iksys.kurs_walut(:id::int8,:data::date,:nr_tab::int2,:kurs::numeric)");

        SqlAddParameterT<long>("id", (T[0]));
        SqlAddParameterT<DateTime>("data", (T[1]));
        SqlAddParameterT<short>("nr_tab", (T[2]));
        SqlAddParameterT<decimal>("kurs", (T[3]));

        SqlOpenQuery(0);
        R = ReadSelect(0);
        if (!IsEmpty(R[0]))
        {
          SaveField("kurs", (R[0])); 
        }
        else
        {
          // An empty result sets kurs to 0.0 instead of keeping the previous rate.
          SaveField("kurs", 0.0 );
        }   
      }
    }
  }
}
