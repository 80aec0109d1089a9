/*
 * Recomputes ilosc as ilosc_przel times the przelicznik found in mg_przeliczniki, but only when
 * id_mg_przeliczniki changed between A01 and A03. A01 must run first to store the earlier value in
 * TT1.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Sql;
using System.Data.SqlClient;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01ZAM2_id_mg_przeliczniki : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField("id_mg_przeliczniki");
        }

        public void A03()
        {
            TT2 = ReadField("id_mg_przeliczniki");
            // Only the first element is compared. If it is unchanged, ilosc is left as it was.
            if (!Equals(TT1[0], TT2[0]))
            {
                T = ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc");
                il_prz = T[1];
                // With an empty id, ilosc gets ilosc_przel unscaled.
                if (!IsEmpty(T[0]))
                {
                    SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
                    SqlAddParameterT<long>("id_p", T[0]);
                    SqlOpenQuery();
                    TJmP = ReadSelect();
                    if (IsSelect == false)
                    {
                        TJmP = Tabl(0, 0);
                    }
                    else
                    {
                        // A null factor becomes 0 and leaves the value unscaled; e.g. 2.5 with
                        // factor 12 gives 30.
                        if (TJmP[1] != 0)
                        {
                            il_prz = Round(il_prz * TJmP[1],4);
                        }
                    }
                }
                SaveField("ilosc", il_prz);
            }
        }
    }
}
