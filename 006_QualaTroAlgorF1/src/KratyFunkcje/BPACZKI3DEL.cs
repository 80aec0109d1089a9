/*
 * Deletes one or more packages of an order after the user confirms, passing the order id, current
 * package id and selected row ids to kraty.paczki_exe_repack, then shows any returned message and
 * refreshes the related grids.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPACZKI3DEL : AlgorBase
    {
        public void A00()
        {
            T = ReadFieldPanel("PRR04", "id_kr_zlec", "id");
            // If the PRR04 panel yields no order id, it is read from the PACZKI2POZ panel instead.
            if(IsEmpty(T[0])) T = ReadFieldPanel("PACZKI2POZ", "id_kr_zlec", "id");

            T1 = ReadFieldPanel("PACZKI3POZ", "id", "paczkanr");
            st = GridSelRow("PACZKI3POZ");

            if (!IsEmpty(T1[0]))
            {
                // More than one comma-separated value in the selection means several rows are
                // marked.
                if (SplitCount(ToString(st), ",") > 1)
                {
                    k = ShowM("Czy chcesz usunąć zaznaczone paczki ?", "Kraty", MessageBoxButtons.YesNo);
                }
                else
                {
                    k = ShowM("Czy chcesz usunąć wybraną paczkę ?", "Kraty", MessageBoxButtons.YesNo);
                }

                // 6 is the value of DialogResult.Yes.
                if (k == 6)
                {
                    //sprawdzenie
                    if (SplitCount(ToString(st), ",") > 1)
                    {
                        // Deleting several rows needs a second Yes; any other answer returns
                        // without deleting.
                        l = ShowM("Potwierdź usunięcie zaznaczonych paczek", "Kraty", MessageBoxButtons.YesNo);

                        if (l != 6) return;
                    }

                    SqlSetCommand(" SELECT kraty.paczki_exe_repack('delete_paczka'::text,:_id_zlec::bigint,:_id_paczki::bigint,:_idy::text,'0'::text, NULL::text,null::bigint);");
                    SqlAddParameterT<long>("_id_zlec",  T[0]);
                    SqlAddParameterT<long>("_id_paczki", T1[0]);
                    SqlAddParameterT<string>("_idy", st);
                    SqlOpenQuery();

                    KOM = ReadSelect();
                    if (KOM[0] != "")
                    {
                        ShowM(KOM[0], "Komunikat", 0, 2);
                    }
                    //koniec usuwania
                    GridRefresh("PACZKI3");
                    GridRefresh("PACZKI3POZ");
                    GridRefresh("PACZKI3SPEC");
                    GridRefresh("PRR04");
                    GridRefresh("PACZKI2POZ");
                    // Positions on the package numbered one below the deleted one, so deleting
                    // package 5 seeks package 4.
                    GridRecordSeek("PACZKI3POZ","paczkanr", ToString(T1[1]-1));
                } 
            }
        }
    }
}
