/*
 * Asks for confirmation, then calls the database function kraty.paczki_kompletacja to generate PW
 * documents for each selected package id, or for the current row's id when nothing is selected.
 * Messages returned by the calls are gathered into one notice. Afterwards it refreshes the package
 * grids, and when run from the PRR04 panel also refreshes that panel's dependent grids and
 * counters.
 */
using System.Windows.Forms;
using QualaTro.Algor.F1.KratyFunkcje;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR04FS : AlgorBase
    {
        public void A00()
        {
            one_row = false;
            T = ReadField("id,data_kontroli");
            kom = "";
            st = GridSelRow(); /*wybrany wiersz*/
            // With no grid selection, the id from the current record is used so that a single
            // package is processed.
            if (IsEmpty(st))
            {
            	st = ToString(T[0]);
                one_row = true;
            }
            if (!IsEmpty(st))
            {
            	panel = PanelName();
                k = ShowM("Czy chcesz wygenerować dokumenty PW dla paczki ?", "Kraty", 4, 1);
                if (k == 6)
                {
                    kom = "";
                   	// The selection is a comma-separated list of ids, and each id gets its own
                   	// database call.
                   	ID = SplitToTabl(st, ",");
                    foreach (var id in ID)
                    {
                        SqlSetCommand(" SELECT kraty.paczki_kompletacja(:idd::bigint, null::date,2::int2)");
                        SqlAddParameter("idd", id);
                        SqlOpenQuery();
                        ST = ReadSelect();
                        // Only non-empty results are appended, each on a new line, so kom stays
                        // empty and no message is shown when every call returns nothing.
                        if (ST[0] != "")
                        {
                            kom = kom + "\n" + ST[0];
                        }
                    }
                    if (kom != "")
                    {
                        ShowM(kom, "Kraty", 0, 2);
                    }
                    /*ustawienie po wykonaniu*/
                    GridRefresh("PRR04");
                    GridRefresh("PACZKI2POZ");
                    if (panel == "PRR04")
                    {
                        GridRefresh("PRR04DOWPOZ");
                        GridSetComboSelectMyForm("PRR04DOWPOZ", "id_mg_slin");
                        GridRefresh("PRR04DOWRW");
                        GridRefresh("PRR04DOWRWPOZ");
                        GridRefresh("PRR04VELSAVIK");
                        GridRefresh("PRR04DOWPOZ");
                        GridRefresh("PRR04B");
                        RefreshCounters("PRR04");
                    }
                }
            }
        }
    }
}
