/*
 * Looks up the contractor in id_kontr through public.kontr_dok and shows any non-empty result;
 * then, if the user answers Yes, it passes that contractor id and a text of row ids to
 * kontr_gus_import and refreshes four forms for the contractor.
 */
#pragma warning disable CS1573, CS1591, CS1712
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKS01KONTRPI : AlgorBase
    {
        public void A00()
        {
            TK = ReadField("id_kontr");
            SqlSetCommand(" select public.kontr_dok(:_idk::bigint) ");
            SqlAddParameterT<long>("_idk", TK[0]);
            SqlOpenQuery();
            TW = ReadSelect();
            // The kontr_dok result is only displayed, and an empty one skips the message, so the
            // confirmation below is asked either way.
            if ( !IsEmpty(TW[0]) ) {
                ShowM( TW[0], "Komunikat", 0, 0 ); 
            }
            y = ShowM( "Czy podmienić dane kontrahenta?", "Komunikat", 4, 1);
            if ( y == (int)DialogResult.Yes ) {
                TK = ReadField("id_kontr");
                // The id of the current entry is read only as the fallback used when no row is
                // selected.
                T = ReadField("id");
                st = GridSelRow("KS01KONTRP");
                // When no row is selected in KS01KONTRP, the id of the current entry is sent
                // instead. Selected ids go to the import as they stand.
                if ( IsEmpty(st) ) {
                    st = ToString(T[0]);
                }
                SqlSetCommand(" SELECT kontr_gus_import(:_idk::bigint,:_idy::text) ");
                SqlAddParameterT<string>("_idy", st);
                SqlAddParameterT<long>("_idk", TK[0]);
                SqlOpenQuery();
                TW = ReadSelect();
                // Each form is refreshed with the contractor id once the import query has run.
                GridRefreshMyForm("KS01", TK[0]);
                GridRefreshMyForm("KSKONTR", TK[0]);
                GridRefreshMyForm("KONTRSPR", TK[0]);
                GridRefreshMyForm("KSKONTR_KR", TK[0]);
            }
        }
    }
}
#pragma warning restore CS1573, CS1591, CS1712
