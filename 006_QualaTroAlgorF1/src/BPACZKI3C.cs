/*
 * Calls the database function kraty.paczki_exe_repack with the 'del_paczka' action and an order
 * id, package id and id string read from the form. It shows any message the function returns, then
 * refreshes the three package grids.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1
{
    namespace KratyFunkcje
    {
        public class BPACZKI3C : AlgorBase
        {
            public void A00()
            {
                T = ReadFieldPanel("PRR04", "id_kr_zlec");

                // If the PRR04 panel yields no order id, the id is read from PACZKI2POZ instead.
                if (IsEmpty(T[0]))
                {
                    T = ReadFieldPanel("PACZKI2POZ", "id_kr_zlec", "id");
                }

                T1 = ReadFieldPanel("PACZKI3POZ", "id");

                st = GridSelRow("PACZKI3SPEC");
                T2 = ReadFieldPanel("PACZKI3SPEC", "id");
                // When no row selection comes back, the PACZKI3SPEC panel's id is sent as _idy
                // instead.
                if (IsEmpty(st))
                {
                    st = ToString(T2[0]);
                }
                
                SqlSetCommand(" SELECT kraty.paczki_exe_repack('del_paczka'::text," +
                                        ":_id_zlec::bigint," +
                                        ":_id_paczki::bigint," +
                                        ":_idy::text,'0'::text, null::text,null::bigint)");
                SqlAddParameterT<long>("_id_zlec", T[0]);
                SqlAddParameterT<long>("_id_paczki", T1[0]);
                SqlAddParameterT<string>("_idy", st);

                SqlOpenQuery();
                KOM = ReadSelect();
                // A message box appears only when the first returned value is non-empty.
                if (KOM[0] != "")
                {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }

                GridRefresh("PACZKI3");
                GridRefresh("PACZKI3POZ");
                GridRefresh("PACZKI3SPEC");
            }
        }
    }
}
