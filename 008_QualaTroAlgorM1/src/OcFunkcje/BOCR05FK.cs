/*
 * Lets the user delete the sales invoice linked to the current OCR05 grid row. The row's id and
 * invoice id are read before and after a grid refresh, and an invoice that appears only after the
 * refresh is reported instead of deleted. Deletion needs confirmation and is refused when the
 * invoice has a receipt number or a cash item. Otherwise one transaction removes the invoice, its
 * mg_velsavik rows and the row's link to it, and then the combo and grid are reloaded.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR05FK : QualaTro.Algor.AlgorBase	
    {
        public void A00()
        {
            // GR keeps the values shown before the refresh, so they can be compared with the fresh
            // values read into T.
            GR = (object[])ReadField(new string[] { "id", "id_mg_sprzedaz" });
            GridRefresh("OCR05", GR[0]);
            T = (object[])ReadField(new string[] { "id", "id_mg_sprzedaz" });
            // Empty before the refresh but set after it means the invoice was issued elsewhere in
            // the meantime, so the user is told about it rather than asked to delete it.
            if (IsEmpty(GR[1]) && !IsEmpty(T[1]))
            {
                GridSetComboSelectMyForm("OCR05", "id_mg_sprzedaz");
                ReloadComboData("OCR05_id_mg_sprzedaz");
                ShowM("Faktura sprzedaży została już wystawiona do WZ numer " + ToString(T[1]), "Ocynkownia");
            }
            else
            {
                if (!IsEmpty(T[1]))
                {
                    k = ShowM("Czy usunąć fakturę wystawioną do WZ ?", "Ocynkownia", 4, 1);
                    // Only a reply of 6 goes on to deletion.
                    if (k == 6)
                    {
                        SqlBegin();
                        SqlSetCommand(" SELECT nr_faktury, nr_paragonu, id_ks_kasa_poz FROM mg_sprzedaz WHERE id = :_id_mg_sprzedaz ");
                        SqlAddParameterT<long>("_id_mg_sprzedaz", T[1]);
                        SqlOpenQuery();
                        TNum = (object[])ReadSelect();
                        if (!IsSelect)
                            TNum = Tabl(NULL, NULL, NULL);
                        if (!IsEmpty(TNum[1]))
                        {					
                            ShowM("Do faktury wydrukowano paragon. Nie można usuwać", "Ocynkownia");
                        }
                        else
                        {
                            if (!IsEmpty(TNum[2]))
                            {					
                                ShowM("Do faktury wykonano zapłatę do kasy. Nie można usuwać", "Ocynkownia");
                            }
                            else
                            {                
		                        // Rows referring to the sale are removed or unlinked first, and
		                        // the sale row is deleted last, all before the single commit.
		                        SqlSetCommand(" DELETE FROM mg_velsavik WHERE id_mg_sprzedaz = :_id_mg_sprzedaz ");
		                        SqlAddParameterT<long>("_id_mg_sprzedaz", T[1]);
		
		                        SqlOpenDml();
		                        SqlSetCommand(" UPDATE ocynk.oc_wydanie SET id_mg_sprzedaz = NULL, status = 1 WHERE id = :_id_oc_wydanie ");
		                        SqlAddParameterT<long>("_id_oc_wydanie", T[0]);
                        		
		                        SqlOpenDml();
		                        SqlSetCommand(" DELETE FROM mg_sprzedaz WHERE id = :_id_mg_sprzedaz ");
		                        SqlAddParameterT<long>("_id_mg_sprzedaz", T[1]);
                        		
		                        SqlOpenDml();
		                        SqlCommit();
		                        GridSetComboSelectMyForm("OCR05", "id_mg_sprzedaz");
		                        ReloadComboData("OCR05_id_mg_sprzedaz");
		                        GridRefresh("OCR05", T[0]);		
                            }    
                        }
                    }
                }
            }
        }
    }
}
