/*
 * Reads the current order id, package item id and package ids from the panels, then calls the
 * database repack function with the selected rows, quantity and number. It shows any message the
 * function returns, clears the toolbar inputs and refreshes the grids the repack touches.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BPACZKI3B: QualaTro.Algor.AlgorBase
	{
		public  void A00() {

                T = ReadFieldPanel("PRR04", "id_kr_zlec", "id");
                // When the PRR04 panel yields an empty order id, the id from the PACZKI2POZ panel
                // is used instead.
                if (IsEmpty(T[0]))
                    T = ReadFieldPanel( "PACZKI2POZ", "id_kr_zlec", "id"); 

                T1 = ReadFieldPanel( "PACZKI3POZ", "id");
                T2 = ReadFieldPanel( "PACZKI3", "id", "id_kr_paczki");
                st = GridSelRow("PACZKI3");
                numerp = GetToolStripValue("PACZKI3", "PACZKI3_numerp");
                il = GetToolStripValue("PACZKI3", "PACZKI3_ilosc1");

                // With no grid selection, the panel's own package id is sent with the toolbar
                // quantity; with a selection, the quantity sent is "0".
                if (IsEmpty(st))
                {
                    st = ToString(T2[0]);
                    _ilosc = il;
                }
                else
                {
                    _ilosc = "0";
                }
              


                SqlSetCommand(@" SELECT kraty.paczki_exe_repack('add_paczka'::text,:_id_zlec::bigint,:_id_paczki::bigint,:_idy::text,:_ilosc::text, :_numerp::text,:_id_paczki2::bigint)",0);
                SqlAddParameterT<long>( "_id_zlec",  T[0]);
                SqlAddParameterT<long>( "_id_paczki", T1[0]);
                // T2[1] is the second field read for PACZKI3, id_kr_paczki.
                SqlAddParameterT<long>( "_id_paczki2",  T2[1]);
                SqlAddParameterT<string>( "_idy", st);
                SqlAddParameterT<string>( "_ilosc", _ilosc);
                SqlAddParameterT<string>( "_numerp", numerp);
                SqlOpenQuery(0);
                KOM = ReadSelect(0);
                if (IsSelect == true)
                {
                    // A message box appears only when the first returned column is non-empty.
                    if (KOM[0] != "")
                    {
		       ShowM(KOM[0], "Komunikat", 0, 2);
                    }
                }

                // The toolbar inputs are cleared after every call, whether or not a message was
                // shown.
                SetToolStripValue("PACZKI3_ilosc1", (object)"");
                SetToolStripValue("PACZKI3","PACZKI3_numerp", (object)"");
                GridRefresh("PACZKI3");    
                GridRefresh("PACZKI3POZ");
                GridRefresh("PACZKI3SPEC");
                GridRefresh("PRR04");
                GridRefresh("PACZKI2POZ");

        }
	}
}
