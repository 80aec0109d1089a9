/*
 * Records completed production work for a grating order: it reads the current master row, looks up
 * its typ_km, checks that a quantity was entered and then, by the stage value in T[1], calls one
 * of four kraty.transm_wykonanie_* database functions. Form values feed some parameters, while the
 * operator and device ids, lengths and widths are fixed numbers. After any stage, including a
 * value matching no branch, the entry fields are reset and a closing message is shown. Only the
 * first two stages refresh the PRR05 grid.
 */
using QualaTro.Algor;

using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR03SPECD:AlgorBase
    {

        /// <summary>
        /// A00 holds the whole flow and returns early, before any database write or field reset,
        /// when no quantity was entered.
        /// </summary>
        public void A00()
        {
            {
                // The order of field names fixes the indexes used below: T[0] group id, T[1]
                // stage, T[2] production-data id, T[3] spec list id.
                T = ReadFieldMaster(new string[] { "grupid", "etap", "id_kr_dane_produkcyjne", "id_kr_listyproduk_spec" });
                SqlSetCommand(" SELECT typ_km FROM kraty.kr_dane_produkcyjne WHERE id = :_idd ");
                SqlAddParameter("_idd", T[2]);
                SqlOpenQuery();
                // Only TYPKM[0] is read later, to choose between the two stage-1 functions.
                TYPKM = ReadSelect();
                ilosc = GetValue("_ilosc");
                if (IsEmpty(ilosc)) { ShowM("Nie podałeś ilości", "Wykonania", 0, 2); return; }
                string nr_narzedzia = GetValue("_nr_narzedzia");
                string nr_stolu = GetValue("_nr_stolu");
                string sl = GetValue("_nr_slupka");
                string pozycja_w_slupku = GetValue("pozycja_w_slupku");
                // True only when the field text is exactly " Tak", leading space included, so text
                // such as "Tak" gives false.
                bool pilarz = GetValueC("_pilarz") == " Tak";
                if (T[1] == 1)
                {
                    // A typ_km of 5 goes to transm_wykonanie_obram with device 1. Every other
                    // value goes to transm_wykonanie_stuk with device 2, which also takes the tool
                    // number.
                    if (TYPKM[0] == 5)
                    {
                        ShowM("Stukarka - obramowanie", "Wykonania", 0);
                        SqlSetCommand("SELECT kraty.transm_wykonanie_obram(:_grupid::integer, :id_operatora::integer, :id_urzadzenia::integer, :_nr_stolu::integer, :_ilosc_wykonana::integer, :dlugosc_produkcyjna::numeric, :_id_osoby_wpisujacej::integer, :_wpisana_recznie::bit)");
                        SqlAddParameter("_grupid", T[0]);
                        SqlAddParameter<int>("id_operatora", 3);
                        SqlAddParameter<int>("id_urzadzenia", 1);
                        SqlAddParameter<string>("_nr_stolu", nr_stolu);
                        SqlAddParameterT<decimal>("_ilosc_wykonana", ilosc);
                        SqlAddParameter<int>("dlugosc_produkcyjna", 100);
                        // The entering person and the manual-entry flag are sent as NULL in every
                        // branch.
                        SqlAddParameterT<long>("_id_osoby_wpisujacej", NULL);
                        SqlAddParameterT<long>("_wpisana_recznie", NULL);
                        SqlOpenDml();
                    }
                    else
                    {
                        ShowM("Stukarka - nośne", "Wykonania", 0);
                        SqlSetCommand("SELECT kraty.transm_wykonanie_stuk(:_grupid::integer, :id_operatora::integer, :id_urzadzenia::integer, :_nr_narzedzia::integer, :_nr_stolu::integer, :_ilosc::integer, :dlugosc_produkcyjna::numeric, :_id_osoby_wpisujacej::integer, :_wpisana_recznie::bit)");
                        SqlAddParameter("_grupid", T[0]);
                        SqlAddParameter<int>("id_operatora", 3);
                        SqlAddParameter<int>("id_urzadzenia", 2);
                        SqlAddParameter<string>("_nr_narzedzia", nr_narzedzia);
                        SqlAddParameter<string>("_nr_stolu", nr_stolu);
                        SqlAddParameterT<decimal>("_ilosc", ilosc);
                        SqlAddParameter<int>("dlugosc_produkcyjna", 100);
                        SqlAddParameterT<long>("_id_osoby_wpisujacej", NULL);
                        SqlAddParameterT<long>("_wpisana_recznie", NULL);
                        SqlOpenDml();
                    }
                    GridRefreshMyForm("PRR05");
                }
                else if (T[1] == 2)
                {
                    ShowM("Prasa", "Wykonania", 0, 0);
                    // The press function is called once per unit, so a quantity of 3 makes three
                    // separate calls, each recording one piece with slot and position sent as NULL
                    // and _zepsuta as 0. A quantity of 0 records nothing.
                    for (int il = 0; il < ilosc; il++)
                    {
                        SqlSetCommand("SELECT kraty.transm_wykonanie_prasa(:_grupid::integer, :id_operatora::integer, :id_urzadzenia::integer, :_nr_slupka::integer, :pozycja_w_slupku::integer, :dlugosc::numeric, :szerokosc::numeric, :_id_osoby_wpisujacej::integer, :_wpisana_recznie::bit, :_zepsuta::bit)");
                        SqlAddParameter("_grupid", T[0]);
                        SqlAddParameter<int>("id_operatora", 3);
                        SqlAddParameter<int>("id_urzadzenia", 4);
                        SqlAddParameterT<long>("_nr_slupka", NULL);
                        SqlAddParameterT<long>("pozycja_w_slupku", NULL);
                        SqlAddParameter<int>("dlugosc", 100);
                        SqlAddParameter<int>("szerokosc", 200);
                        SqlAddParameterT<long>("_id_osoby_wpisujacej", NULL);
                        SqlAddParameterT<long>("_wpisana_recznie", NULL);
                        SqlAddParameter<int>("_zepsuta", 0);
                        SqlOpenDml();
                    }
                    GridRefreshMyForm("PRR05");
                }
                else if (T[1] == 3)
                {
                    ShowM("Stół", "Wykonania", 0);
                    // The table stage is keyed by the spec list id T[3] instead of the group id
                    // and passes the pilarz flag; no grid refresh follows it.
                    SqlSetCommand("SELECT kraty.transm_wykonanie_stol(:_id_kr_listyproduk_spec::bigint, :id_operatora::integer, :id_urzadzenia::integer, :ilosc_wykonana::integer, :dlugosc::numeric, :szerokosc::numeric, :_id_osoby_wpisujacej::integer, :_wpisana_recznie::bit, :_pilarz::boolean)");
                    SqlAddParameter("_id_kr_listyproduk_spec", T[3]);
                    SqlAddParameter<int>("id_operatora", 3);
                    SqlAddParameter<int>("id_urzadzenia", 301);
                    SqlAddParameterT<decimal>("ilosc_wykonana", ilosc);
                    SqlAddParameter<int>("dlugosc", 100);
                    SqlAddParameter<int>("szerokosc", 200);
                    SqlAddParameterT<long>("_id_osoby_wpisujacej", NULL);
                    SqlAddParameterT<long>("_wpisana_recznie", NULL);
                    SqlAddParameter<bool>("_pilarz", pilarz);
                    SqlOpenDml();
                }
                // Reached for every stage value, so the fields are cleared even when T[1] matched
                // no branch and nothing was written. _pilarz is set to the text "false" rather
                // than emptied.
                SetValue("_ilosc", "");
                SetValue("_nr_narzedzia", "");
                SetValue("_nr_stolu", "");
                SetValue("_nr_slupka", "");
                SetValue("pozycja_w_slupku", "");
                SetValue("_pilarz", "false");
                ShowM("Wykonania - koniec", "Komunikat", 0, 0);
            }

        }

    }
}
