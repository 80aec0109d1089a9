/*
 * A00 opens the asset balance, but only when Haslo2 returns true and the user's answer to the
 * prompt equals 6. It first runs st.st_bo for the calendar year and month, then st.bo_z_dok once
 * for each group read from st_stewi. It ends with a message.
 */
using System.Linq;

namespace QualaTro.Algor.S1.Srodki
{
    public class BTF03 : AlgorBase
    {
        #region Constructor

        public BTF03()
        {
        }
        #endregion[Constructors]

        #region Functions

        /// <summary>
        /// A00 - Bilans otwarcia
        /// </summary>
        public void A00()
        {
            b = Haslo2();
            if (b)
            {
                k = ShowM("Czy wykonać Bilans Otwarcia", "Środki Trwałe", 4, 1);
                if (k == 6)
                {
                    SetCursor(2, "Bilans otwarcia - przetwarzanie rozpoczęte", "Proszę czekać", 2);
                    ProgressStart();
                    // The year and month are cast to int2 inside the SQL, and the progress display
                    // covers only this call.
                    SqlSetCommand(" select st.st_bo(:_rok_kal::int2,:_mc_kal::int2)");
                    SqlAddParameter("_rok_kal", rokKal);
                    SqlAddParameter("_mc_kal", mcKal);
                    SqlOpenDml();
                    ProgressStop();
                    // DISTINCT, the where_oddzial filter and ORDER BY give each branch-visible
                    // group once, in ascending order.
                    SqlSetCommand(@" select  distinct grupa from st_stewi  where where_oddzial(oddzial::text,oddzial()::text) order by grupa ");
                    SqlOpenQuery(1);
                    SSS = (object[])ReadSelect(1);
                    CurRecordZero(1);
                    dynamic pp;
                    while (SqlRead(1, out pp))
                    {
                        // The command is rebuilt on each pass because each call runs for a single
                        // group, pp[0], which the cursor text then shows.
                        SqlSetCommand(@" select st.bo_z_dok(:_gr::varchar)");
                        SqlAddParameter("_gr", pp[0]);
                        SqlOpenDml();
                        SetCursor(2, "Dokumenty DO ", "Grupa: " + ToString(pp[0]), 2);
                    }
                    // This message only reminds the user. No depreciation is computed here.
                    ShowM("Po wykonanym bilansie - oblicz amortyzację ", "Komunikat", 0, 2);
                }
            }
        }

        #endregion [Functions]

    }
}
