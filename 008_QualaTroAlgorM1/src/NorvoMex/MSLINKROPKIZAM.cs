/*
 * Form handlers that draw an item's stock level, check an entered index against the length and
 * pattern rules of its descriptor in mg_aslin, and copy the descriptor id from the selected
 * warehouse into the record. Every query uses command slot 0, so each handler sets, parameterises,
 * opens and reads it in that order.
 */
namespace QualaTro.Algor.M1.NorvoMex
{
    public class MSLINKROPKIZAM : AlgorBase
    {
        /// <summary>
        /// A01 and A03 both just run the stock-level drawing in A40.
        /// </summary>
        public void A01()
        {
            A40();
        }

        public void A03()
        {
            A40();
        }

        public void A09() //sprawdzanie indeksu
        {
            IND = (object[])ReadField("id_mg_aslin", "indek");
            // The first test builds '^.{min,max}$' with bounds defaulting to 0 and 100, so min 3,
            // max 5 accepts "ABCD" but rejects "AB"; the second applies the descriptor's own
            // regex.
            SqlSetCommand(
                " select aslin,:_indeks~('^.{'||coalesce(indeks_min,0)||','||coalesce(indeks_max,100)||'}$') and :_indeks~coalesce(indeks_regex,'') from mg_aslin where id=:_id", 0);
            SqlAddParameterT<long>("_id", IND[0]);
            SqlAddParameterT<string>("_indeks", IND[1]);
            SqlOpenQuery(0, null);
            VAL = (object[])ReadSelect(0);
            // Both tests must hold; otherwise the message names the descriptor from the first
            // column and result is set to false.
            if (!VAL[1])
            {
                ShowM("Indeks ma błędny format \n Sprawdź w deklaracji wyróżników magazynowych dla wyróżnika " +
                      VAL[0], "Komunikat", 0, 2);
                result = false;
            }
        }

        public void A05() //id_aslin
        {
            TGr = (object[])ReadFieldPanel("OR01PZ1", "id_mg_magazyny");
            SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id = :id_m ", 0);
            SqlAddParameterT<long>("id_m", TGr[0]);
            SqlOpenQuery(0, null);
            TAs = (object[])ReadSelect(0);
            // Stores the descriptor id in the field that A09 reads.
            SaveField("id_mg_aslin", TAs[0]);
        }

        public void A40() //drukowanie etykietou
        {
            color = "0;0;0";
            font = Tabl("Verdana", 9, 1);
            T = (object[])ReadFieldPanel("OR01PZ1", "id_mg_magazyny");
            T1 = (object[])ReadField("id");
            // The explicit bigint and int casts fix the argument types passed to mg.stan_zam.
            SqlSetCommand("select mg.stan_zam(:_idm:: bigint,:_id:: bigint,1 :: int)", 0);
            SqlAddParameterT<long>("_idm", T[0]);
            SqlAddParameterT<long>("_id", T1[0]);
            SqlOpenQuery(0, null);
            S = (object[])ReadSelect(0);
            DrawString("Stan indeksu: " + S[0], "font", color, 10, 15, 0);
        }
    }
}
