/*
 * Records finished cutting, welding or burning work on a production package position and then
 * reloads the PRR04SPAWACZ grid. A00 reads the three operation flags from the toolbar, four fields
 * of the current record and the selected grid row, then picks the position id and validates it.
 * From there it either opens the PRRPACZKIREPACK panel, or asks for a quantity, writes it through
 * one of two database functions and clears the toolbar flags. It then rebuilds the grid from one
 * of two set-returning functions, chosen by PROCES[0]. All state lives in inherited fields such as
 * il, pila, T, st, PROCES, PACZKA and ILOSC.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public partial class BPRR04SPAWACZ4 : AlgorBase
    {
        public void A00()
        {
            il = RecCount();

            // With no records the method returns at once, so the grid reset at the end is skipped
            // too.
            if (il == 0) { return; }

            pila = GetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_ciecie");
            spawanie = GetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_spawanie");
            wypalarka = GetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_wypalarka");

            // T keeps the field order given here: T[0] is id_kr_paczki_spec, T[1] is repack, T[2]
            // is is_edit and T[3] is id, and later index checks depend on it.
            T = ReadField("id_kr_paczki_spec", "repack", "is_edit", "id");
            st = GridSelRow("PRR04SPAWACZ");

            // For process 5 or 6 cutting is forced on whatever the toolbar says, so the "no
            // operation chosen" check below cannot stop these processes.
            if (PROCES[0] == 5 || PROCES[0] == 6)
            {
                pila = true;
            }
            const string nl1 = "\r\n            \t  kraty.paczka_spawacz2( ";
            const string nl2 = "::integer )\r\n            \t  x ( id bigint, id_kr_paczki bigint, id_kr_paczki_spec bigint, id_kr_zlec bigint, lporz smallint, poz_kontrah character varying,\r\n            \t\t id_kr_zlec_spec bigint, id_kr_zlec_dodatki bigint, parametry character varying, ilosc integer, ilosc_wykonana integer,\r\n            \t      paczkanrdod character varying, repack boolean, icolor integer, sort text)\r\n            \t\t";
            const string nl3 = "\r\n            \t  kraty.paczka_spawacz_v2( ";
            const string nl4 = "::integer )\r\n            \t  x (id bigint, id_kr_paczki bigint, id_kr_paczki_spec bigint, id_kr_zlec bigint, lporz smallint, poz_kontrah character varying,\r\n            \t\tid_kr_zlec_spec bigint, poz_nazwa text, id_kr_zlec_dodatki bigint, dod_nazwa text, ilosc integer, parametry character varying, ilosc_ciecie integer, ilosc_spawanie integer,\r\n            \t\tilosc_wypalarka integer, ilosc_wykonana integer, paczkanrdod character varying, is_edit boolean, repack boolean, icolor integer, sort text)\r\n            \t\t";

            // For example, with pila and spawanie on and wypalarka off, opis becomes "pociętą " +
            // " pospawaną " + "", which is inserted into the confirmation question.
            string let = pila ? "pociętą " : "";
            string nowe = spawanie ? " pospawaną " : "";
            string wypalone = wypalarka ? " powycinaną " : "";

            opis = let + nowe + wypalone;

            // With no grid row selected, the current record supplies the key: id for process 5 or
            // 6, otherwise id_kr_paczki_spec; if that is empty too, only the grid reset runs.
            if (IsEmpty(st))
            {
                if (PROCES[0] == 5 || PROCES[0] == 6)
                {
                    st = ToString(T[3]);
                }
                else
                {
                    st = ToString(T[0]);
                }
            }

            if (!IsEmpty(st))
            {
                // An empty is_edit or repack is treated as true, so only an explicit false blocks
                // the position or sends it to the repack panel.
                if (IsEmpty(T[2])) { T[2] = true; }
                if (!T[2]) { ShowM("Ta pozycja nie jest z tej listy produkcyjnej !!!", "Produkcja", 0, 2); return; }
                if (pila == false && spawanie == false && wypalarka == false) { ShowM("Nie wybrałeś wykonanej operacji !!!", "Produkcja", 0, 2); return; }
                if (IsEmpty(T[1])) { T[1] = true; }

                // This repack branch opens the panel, sets its buttons, moves to its first record
                // and reads PACZKA and ILOSC, but writes nothing to the database.
                if (T[1] == false && PROCES[0] != 5 && PROCES[0] != 6)
                {
                    OpenSpec("PRRPACZKIREPACK|PRRPACZKIREPACK");
                    HideButton("PRRPACZKIREPACK", "BPRRPACZKIREPACK", true);
                    HideButton("PRRPACZKIREPACK", "BPRRPACZKIREPACK2", false);
                    HideButton("PRRPACZKIREPACK", "BPRRPACZKIREPACK3", true);
                    GridFirstRec("PRRPACZKIREPACK");
                    PACZKA = ReadView("PRR04SPAWACZ_PACZKA");
                    ILOSC = ReadView("PRR04SPAWACZ_ILOSC");
                }
                else
                {
                    // Both arrays are reset here so that values from an earlier repack run do not
                    // reach the calls below.
                    PACZKA = Tabl(NULL);
                    ILOSC = Tabl(NULL);

                    k = ShowM("Czy chcesz podać ilość " + opis + " dla pozycji paczki ?", "Kraty", 4, 1);
                    if (k == 6)
                    {
                        ilosc = MyInputBox("Currency", "Podaj wykonaną ilość", "", "");
                        // Cancel or empty input returns before any database call, flag reset or
                        // grid reload.
                        if (ilosc == "Cancel" || IsEmpty(ilosc)) { return; }

                        OS = ReadView("PRR04SPAWACZ_OSOBA");
                        GRUPID = ReadView("GRUPID");

                        if (PROCES[0] == 5 || PROCES[0] == 6)
                        {
                            // Processes 5 and 6 pass st, which here may be the record id, as the
                            // process key to transm_wykonanie_stol2.
                            SqlSetCommand("SELECT kraty.transm_wykonanie_stol2( :_id_kr_procesy::text, null::bigint, :_ilosc::integer, :_id_kr_paczki_repack::bigint, :_operator::text, :_pila::boolean, :_spawanie::boolean, :_wypalarka::boolean );", 0);
                            SqlAddParameter("_id_kr_procesy", st);
                            SqlAddParameter("_grupid", GRUPID[0]);
                            SqlAddParameter("_operator", OS[0]);
                            SqlAddParameterT<long>("_id_kr_paczki_repack", PACZKA[0]);
                            SqlAddParameterT<int>("_ilosc", ilosc);
                            SqlAddParameter("_pila", pila);
                            SqlAddParameter("_spawanie", spawanie);
                            SqlAddParameter("_wypalarka", wypalarka);
                            SqlOpenDml();
                        }
                        else if (!IsEmpty(ILOSC[0]))
                        {
                            // When ILOSC holds a value the code only compares and warns, with no
                            // database call, and the toolbar flags are still cleared below.
                            if (ILOSC[0] < ilosc) { ShowM("Podałeś ilość większą niż w paczce ", "Kraty", 0, 2); }
                        }
                        else
                        {
                            SqlSetCommand("SELECT kraty.transm_wykonanie_stol(:_grupid::integer, null::bigint, :_st::text, :_ilosc::integer, :_id_kr_paczki_repack::bigint, :_operator::text, :_pila::boolean, :_spawanie::boolean, :_wypalarka::boolean );", 0);
                            SqlAddParameter("_st", st);
                            SqlAddParameter("_grupid", GRUPID[0]);
                            SqlAddParameter("_operator", OS[0]);
                            SqlAddParameterT<long>("_id_kr_paczki_repack", PACZKA[0]);
                            SqlAddParameterT<int>("_ilosc", ilosc);
                            SqlAddParameter("_pila", pila);
                            SqlAddParameter("_spawanie", spawanie);
                            SqlAddParameter("_wypalarka", wypalarka);
                            SqlOpenDml();
                        }

                        // Clearing the flags after a confirmed entry means the next entry needs a
                        // fresh choice of operations.
                        SetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_ciecie", false);
                        SetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_spawanie", false);
                        SetToolStripValue("PRR04SPAWACZ", "PRR04SPAWACZ_wypalarka", false);
                    }

                    // GRUPID is read again because the path where the user declined the question
                    // never read it. The group id is placed between the fixed SQL fragments:
                    // paczka_spawacz2 for process 5 or 6, otherwise paczka_spawacz_v2, which
                    // returns more columns.
                    GRUPID = ReadView("GRUPID");
                    if (PROCES[0] == 5 || PROCES[0] == 6)
                    {
                        from = nl1 + GRUPID[0] + nl2;
                    }
                    else
                    {
                        from = nl3 + GRUPID[0] + nl4;
                    }

                    // The reloaded grid is ordered by the sort column that both functions return.
                    GridSelect("*", from, "", "", "", "", "sort");
                }
            }

            GridFirstRec("PRR04SPAWACZ");
            PanelSetCurrentCell("PRR04SPAWACZ", "id_proc");
        }
    }
}
