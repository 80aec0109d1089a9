/*
 * Confirms a partial completion of one grid package and records the entered quantity through the
 * database function kraty.transm_wykonanie_stol_repack. The three toolbar toggles (cutting,
 * welding, burning) both label the confirmation question and are passed to the function as flags.
 * The method stops if more than one package is selected, if the confirmation is not answered with
 * 6, or if the quantity input is cancelled or left empty.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRRPACZKIREPACK2 : AlgorBase
    {
        public void A00()
        {
            T = ReadField(
                "id",
                "id_paczki_repack",
                "ilosc_elem",
                "paczkanr");

            st = GridSelRow("PRRPACZKIREPACK");
            pila = GetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_ciecie");
            spawanie = GetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_spawanie");
            wypalarka = GetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_wypalarka");

            // Example: with cutting and welding on, the label is "pocięte  pospawane "; with no
            // toggle on it is empty.
            opis = (pila ? "pocięte " : "") +
                   (spawanie ? " pospawane " : "") +
                   (wypalarka ? " powycinane " : "");

            // With no grid selection, the current record's id is used instead.
            if (IsEmpty(st))
                st = ToString(T[0]);

            // A selection such as "12,15" splits into two parts, so the method shows a warning and
            // exits.
            if (SplitCount(ToString(st), ",") > 1)
            {
                ShowM("Na funkcji 'Podaj ilość' nie można zaznaczać kilku paczek. \n Funkcja przerwana. \n Ponów działanie.", "Kraty", 0, 2);
                return;
            }
            
            if (!IsEmpty(st))
            {

                k = ShowM("Czy chcesz zatwierdzić częściowo paczkę " + ToString(T[3]) + " jako " + opis + " ?", "Kraty", 4, 1);
                if (k == 6)
                {

                    ilosc = MyInputBox("Currency", "Podaj wykonaną ilość", "", "");
                    // An empty answer also ends the method, because the block below is skipped.
                    if (ilosc == "Cancel") return;
                    if (!IsEmpty(ilosc))
                    {
                        OS = ReadView("PRR04SPAWACZ_OSOBA");
                        GRUPID = ReadView("GRUPID");

                        SqlSetCommand("SELECT kraty.transm_wykonanie_stol_repack(:_grupid::integer, :_id_kr_paczki::text, null::text, :_ilosc::integer, :_id_kr_paczki_repack::bigint, :_operator::text, :_pila::boolean, :_spawanie::boolean, :_wypalarka::boolean );");

                        // The package id comes from the selection, while the repack id and the
                        // package number in the question come from the current record.
                        SqlAddParameter("_id_kr_paczki", st);
                        SqlAddParameter("_grupid", GRUPID[0]);
                        SqlAddParameter("_operator", OS[0]);
                        SqlAddParameter("_id_kr_paczki_repack", T[1]);
                        SqlAddParameterT<int>("_ilosc", ilosc);
                        SqlAddParameter("_pila", pila);
                        SqlAddParameter("_spawanie", spawanie);
                        SqlAddParameter("_wypalarka", wypalarka);

                        SqlOpenDml();
                        // The grid is refreshed only after the function call, so it shows the
                        // recorded quantities.
                        GridRefresh("PRRPACZKIREPACK");
                        PanelFocus("PRRPACZKIREPACK");
                    }

                }
            }
                
            
        }
    }
}
