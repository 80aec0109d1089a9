/*
 * Loads machine task rows from produkcja.maszyny_zadania into the PRO18L grid. A03 reads the list
 * and card filters from the PRO18 toolstrip, builds a SQL condition limited to the group chosen in
 * the kods field panel, and passes it to GridSelect. A13 re-runs the grid's query when CBPRO18 is
 * the active combo.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MelvaRia
{
	/// <summary>
	///  Raporty z maszyn (PRO18           -5 Raporty z maszyn (PRO18           )
	/// </summary>
	public class PRO18 : AlgorBase
	{
		
		public void A00()
		{
			// Raporty z maszyn (pro18)  -5 Raporty z maszyn (pro18)  -                                                   -1 ------------
			// Raporty z maszyn (pro18) ver. 2020.01
		}
                public void A03()
                {
                    //Odczyt parametrów
                    find_lista = GetToolStripValue("PRO18", "PRO18_nrlisty");
                    find_karta = GetToolStripValue("PRO18", "PRO18_nrkarty");
                
                    //obróbka parametrów
                    find_karta = Replace(find_karta, "'", "");
                    find_lista = Replace(find_lista, "'", "");
                
                    // The query runs only when at least one filter is filled in.
                    if (!IsEmpty(find_lista) || !IsEmpty(find_karta))
                    {
                        T = ReadFieldPanel("PRO18", "kods");
                        // Quotes are doubled so the group code stays a valid SQL string literal.
                        string kod_grupy = Replace(T[0].ToString(), "'", "''");
                        // " true " lets each filter append with "and", whichever filters are set.
                        wh = " true ";
                
                        if (Length(find_lista) > 0)
                        {
                            // `~` is the PostgreSQL regex match, so "12" also matches list "A120".
                            wh += " and coalesce(grupa,grupa2) = '" + kod_grupy + "' and numer_listy ~ '" + find_lista + "'";
                        }
                        
                        if (Length(find_karta) > 0)
                        {
                            wh += " and coalesce(grupa,grupa2) = '" + kod_grupy + "' and numer_karty ~ '" + find_karta + "'";
                        }
                        
                        // f_icolor2 is 9 only for rows whose czas_ciecia is null.
                        _select = " id, grupa, grupa2, id_mg_zam_obce, numer_listy, numer_karty, id_users, czas_ciecia, czas_pozostaly, status, priorytet, material, maszyny, real_name, time_add, icolor, case when czas_ciecia is null then 9 else null end as f_icolor2";
                        GridSelect("PRO18L", _select, "produkcja.maszyny_zadania", wh, "", "", "", "");
                    }
                }
                public void A13()
                {
                    if (Combo == "CBPRO18")
                    {
                        GridRefreshMyForm("PRO18L");
                    }
                }
	}
}
