/*
 * Runs the same uprawnienia check on the PRO00 panel id, then asks for confirmation, calls
 * produkcja.przepisz with the current row's id and the panel id, and refreshes the PRO01 grid and
 * counters.
 */
using QualaTro.Algor.M1.Produkcja;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.Produkcja
{
    public class BPRO01KOW : AlgorBase
    {

        public void A00()
        {

            TP = (object[])ReadFieldPanel("PRO00", "id");

            SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text)", 0);
            SqlAddParameterT<string>("_id", (TP)[0]);
            SqlOpenQuery(0, null);
            S = (object[])ReadSelect(0);

            if (!(S)[0])
            {
                ShowM("Projekt zamknięty", "Komunikat", 0, 2);
                result = false;
                return;
            }

            k = ShowM("Czy przekopiować aktualny kosztorys ?", "Komunikat", 4, 1);
                
            // Any dialog return other than 6 leaves the data untouched.
            if((k)==6)
            {

                T = (object[])ReadField("id");
                T1 = (object[])ReadFieldPanel("PRO00", "id");

                // The current record id goes first and the PRO00 panel id second; the last two
                // arguments are passed as null.
                SqlSetCommand(" SELECT produkcja.przepisz(:id1::bigint,:id2::bigint,null::bigint,null::bigint);", 0);
                SqlAddParameterT<long>("id1", (T)[0]);
                SqlAddParameterT<long>("id2", (T1)[0]);
                SqlOpenDml();

                // Runs after the DML so PRO01 reflects what the function changed.
                GridRefresh("PRO01");
                RefreshCounters("PRO01");
                
            }
            
        }

    }
}
