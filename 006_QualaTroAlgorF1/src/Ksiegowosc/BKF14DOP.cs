/*
 * Passes the ids of the selected grid rows to the database function hotel_przepisz_swing once the
 * user confirms, first warning about each row without a document symbol, then refreshes the grid.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BKF14DOP : AlgorBase
    {

        public void A00()
        {
            il = RecCount();
            // With no records nothing runs, not even the refresh.
            if (il > 0)
            {
                k = ShowM("Czy wykonać przepisanie zaznaczonych transakcji?", "Księgowość", 4, 1);
                if (k == 6)
                {
                    st = GridSelRow();
                    // st keeps the comma-separated id string for the function call, and ID holds
                    // its split values for the per-row check.
                    ID = SplitToTabl(st, ",");
                    foreach (var id in ID)
                    {
                        SqlSetCommand(" SELECT id_sl_sd, nr_dowodu FROM ks_velsavik_temp WHERE id = :idd ");
                        SqlAddParameterT<long>("idd", id);
                        SqlOpenQuery();
                        ST = ReadSelect();
                        // The warning does not drop the id, so the function below still receives
                        // the whole st list.
                        if (IsEmpty(ST[0]))
                            ShowM("Brak symbolu dowodu dowodu księgowego dla " + ToString(ST[1]) + " - pozycja nie zostanie dopisana", "Księgowość", 0, 2);
                    }
                    ProgressStart();
                    SqlSetCommand(" SELECT modulf1.hotel_przepisz_swing(:_rok::smallint, :_mc::smallint, :_ksiegi::smallint,:_idy::character varying) ");
                    SqlAddParameter<short>("_rok", rok);
                    SqlAddParameter<short>("_mc", mc);
                    SqlAddParameter("_ksiegi", ksiegi);
                    SqlAddParameter("_idy", st);

                    SqlOpenDml();

                    ProgressStop();

					ShowM("Przepisanie zakończone", "Księgowość");
                }
				// This runs whether or not the user confirmed.
				GridRefresh("KR01TEMP");
            }
        }

   }

}
