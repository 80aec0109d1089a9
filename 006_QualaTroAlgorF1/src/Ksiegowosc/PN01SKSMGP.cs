/*
 * Copies coefficients for the rows selected in a grid into the chosen account and analytics by
 * calling the database function smg_przepisz_wspl. The master panel name decides which panel
 * supplies the source record id and the year, which grid supplies the selected rows, and which
 * grids are refreshed afterwards. After the user confirms, they pick an account, then one value
 * for each of its analytics, then the coefficient kind. Cancelling at any prompt returns before
 * the database is changed.
 */
using System.Windows.Forms;
using System.Linq;
using System.Data.SqlTypes;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class PN01SKSMGP :AlgorBase
    {
        public void A00()
        {
            _panel = (object)MasterPanelName();

            // For PN01SK the id comes from PN01S, or from PN02S when that is empty. Both PN panels
            // take the year from the inherited rok field, while the other two read it from their
            // own panel.
            if (_panel == "PN01SK")
            {
                T = ReadFieldPanel("PN01S", "id");
                if (IsEmpty(T[0]))
                {
                    T = ReadFieldPanel("PN02S", "id");
                }
                _rok = rok;
            }
            else if (_panel == "PN03SK")
            {
                T = ReadFieldPanel("PN03S", "id");
                _rok = rok;
            }
            else if (_panel == "ZAR01SPECKOSZT")
            {
                T = ReadFieldPanel("ZAR01SPEC", "id");
                T1 = ReadFieldPanel("ZR01", "rok");
                _rok = T1[0];
            }
            else if (_panel == "KR01DEK")
            {
                T = ReadFieldPanel("KR01DEK", "id");
                T1 = ReadFieldPanel("KR01DEK", "rok");
                _rok = T1[0];
            }

            string _konto = "";
            string _anal = "";

            // st holds the selected rows of the grid that belongs to the panel, and is passed to
            // the database function as text in _idy.
            if (_panel == "PN01SK")
            {
                st = GridSelRow("PN01SKSMG");
            }
            else if (_panel == "PN03SK")
            {
                st = GridSelRow("PN03SKSMG");
            }
            else if (_panel == "ZAR01SPECKOSZT")
            {
                st = GridSelRow("ZAR01SPECKOSZTSMG");
            }
            else if (_panel == "KR01DEK")
            {
                st = GridSelRow("KR01DEK");
            }

            TGr = (object[])ReadField("id");

            // An empty selection ends the method before any question is asked.
            if (IsEmpty(st))
            {
                ShowM("Nie zaznaczono żadnego rekordu!", "SMG", 0, 2);
                return;
            }

            #region EdenForm - definicje

            k = ShowM("Czy przepisać wspłczynniki ?", "Komunikat", 4, 1); 

            // Only answer 6 continues; any other answer shows the cancel message and returns.
            if (k == 6)
            {
                // Lists only accounts for _rok that carry the BUD analytic and whose number starts
                // with 5, 6 or 8. The chosen v column is the account id, later bound as a long.
                _konto = MyInputBox("ComboBox", "Wybierz konto.", "", 
                      @" select id as v,konto||' '||opis as k 
                                        from ks_plan_kont
            						    where id in(
            						                select id_ks_plan_kont
            							            from ks_struk_kont
            							            where id_sl_anal =(select id from sl_anal where analityka='BUD' and rok=" + _rok + @") and konto ~'^(5|6|8)')
            						    order by konto");

                if (_konto == "Cancel" || IsEmpty(_konto))
                    return;

                // Ordering by poz_anal makes the segments in _anal follow the account's analytic
                // positions.
                SqlSetCommand(@"select id_sl_anal from ks_struk_kont where id_ks_plan_kont=:_id_pk order by poz_anal");
                SqlAddParameterT<long>("_id_pk", _konto);
                SqlOpenQuery(1);

                dynamic _t;

                while (SqlRead(1, out _t))
                {
                    string _sql = @"select id as v,kods||' '||opis as k from sl_subanal
            										where id_sl_anal=" + _t[0] + @"
            										order by kods";

                    // Returns one boolean that tells whether the current analytic is BUD, so BUD
                    // is written as a marker instead of a chosen subanalytic.
                    SqlSetCommand(@"SELECT analityka='BUD' FROM sl_anal WHERE id=:_id_anal");
                    SqlAddParameterT<long>("_id_anal", _t[0]);
                    SqlOpenQuery(2);

                    dynamic[] _o = ReadSelect(2);

                    if (!_o[0])
                    {
                        string _s = MyInputBox("ComboBox", "Wybierz analityke.", "", _sql);

                        if (_s != "Cancel" && !IsEmpty(_s))
                        {
                            // Each segment ends with '?', so an account with BUD first and a
                            // second analytic whose chosen subanalytic id is 42 gives "BUD?42?". A
                            // cancelled choice adds no segment.
                            _anal = _anal + _s + "?";
                        }
                    }
                    else
                    {
                        _anal = _anal + "BUD?";
                    }
                }
            }
            else
            {
                ShowM("Import anulowany!", "SMG", 0, 2);
                return;
            }

            // The value column (wspol to wspol5) is what reaches the function as _wsp.
            _rodz = MyInputBox("ComboBox", "Wybierz rodzaj współczynników.", "", @"  select 'wspol' as v,'Współ. m2' as k
            							union
            							select 'wspol2' as v,'Współ. m2 do rozliczenia' as k
            							Union
            							select 'wspol3' as v,'Współ. ilość mieszkańców' as k
            							union
            							select 'wspol4' as v,'Współ. ilość mieszkań' as k
            							union
            							select 'wspol5' as v,'Współ. ochrona' as k
            							order by k");

            if (_rodz == "Cancel" || IsEmpty(_rodz))
                return;

            #endregion

            #region SQL - zapytanie

            // All choices go to the database in a single call, made when SqlOpenDml runs.
            SqlSetCommand(@" SELECT smg_przepisz_wspl(:_idy,:_konto,:_anal,:_wsp,:_panel,:_id_in) ");
            SqlAddParameterT<string>("_idy", st);
            SqlAddParameterT<string>("_konto", _konto);
            SqlAddParameterT<string>("_anal", _anal);
            SqlAddParameterT<string>("_wsp", _rodz);
            SqlAddParameterT<string>("_panel", _panel);
            SqlAddParameterT<long>("_id_in", T[0]);

            #endregion

            #region SQL - odświeżenie tabelki

            SqlOpenDml();

            if (_panel == "PN01SK")
            {
                GridRefresh("PN01SK");
            }
            else if (_panel == "PN03SK")
            {
                GridRefresh("PN03SK");
            }
            else if (_panel == "ZAR01SPECKOSZT")
            {
                // For ZAR01SPECKOSZT the ZAR01SPEC grid is refreshed as well.
                GridRefresh("ZAR01SPECKOSZT");
                GridRefresh("ZAR01SPEC");
            }
            else if (_panel == "KR01DEK")
            {
                GridRefresh("KR01DEK");
            }

            #endregion

            ShowM("Przepisanie zakończone.", "SMG", 0, 0);
        }
    }
}
