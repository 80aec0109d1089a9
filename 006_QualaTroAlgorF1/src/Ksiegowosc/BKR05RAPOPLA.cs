/*
 * Offers to copy the fee header's case sign to the selected bank-document row through a database
 * function, then refreshes both grids and the counters and shows any returned message.
 */
namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKR05RAPOPLA : AlgorBase
    {
        public void A00()
        { 
            T = ReadField(new string[]{"id","znak_sprawy"});//Dane o nagłówku opłaty
            T1 = ReadFieldPanel(new string[]{"KR05RAP","id","lp_dz"});//Dane o rozliczeniach

            // Stops when there is no header id or the row's lp_dz is already filled.
            if(IsEmpty(T[0]) || !IsEmpty(T1[1]))
            {
                return;
            }
            y = ShowM("Czy przepisać znak sprawy do dokumentu bankowego ? ", "Komunikat", 4, 1);

            if(y == 6)
            {
                SqlSetCommand(" select wpx_przepisz_do_banku(:idb::bigint,:ido::bigint,:znak::text); ");
                SqlAddParameterT<long>("idb",T1[0]);
                SqlAddParameterT<long>("ido",T[0])	;
                SqlAddParameterT<string>("znak",T[1]);
                SqlOpenQuery();	
                KOM=ReadSelect();
                GridRefresh("KR05RAP",T1[0]);
                GridRefresh("KR05RAPOPL",T[0]);
                RefreshCounters("KR05RAP");
                // A non-empty first result column is shown to the user.
                if(KOM[0] != "")
                {
                    ShowM(KOM[0],"Komunikat",0,0);
                }
            }
        }
    }
}
