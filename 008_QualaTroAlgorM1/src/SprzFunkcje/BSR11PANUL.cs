/*
 * Cancels the sales invoice in the current record after the user confirms. It checks the F1 module
 * period against the current period and books, then runs a database cancellation check. Only when
 * that check returns an empty result does it zero the item quantities, flag the invoice and
 * rebuild its ledger postings.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje
    {
    public class BSR11PANUL:AlgorBase
        {
        public void A00()
            {
            // Nothing to do when the grid has no records.
            il = RecCount();
            if (il < 1)
                {
                return;
                }

            r = IsNewRecord();

            TANew = ReadField(new string[] { "anul", "id" });
            // Brak sprzedaży
            if (IsEmpty(TANew[0]))
                {
                return;
                }
            if (!TANew[0])
                {
                    // PostgreSQL compares the row tuples left to right. With equal years, a module
                    // month 3 against a current month 5 gives true.
                    SqlSetCommand(" SELECT (m.rok_kal,abs(m.mc_kal),ksiegi)<=(:a_rok_kal,:a_mc_kal,:_ksiegi) FROM iksys.moduly m WHERE modul='F1' ");
                    SqlAddParameter("a_rok_kal", rokKal);
                    SqlAddParameter("a_mc_kal", mcKal);
                    SqlAddParameter("_ksiegi", ksiegi);
                    SqlOpenQuery(3);
                    
                    TNksieg = ReadSelect(3);

                // Pytamy czy robić taki horror?
                odp = ShowM("Czy anulować fakturę? Anulowanie spowoduje wyzerowanie pozycji faktury." ,"Faktury sprzedaży",4,1);
                // Cancellation runs only when the dialog answer is 6 and the period check above
                // returned true; any other case returns silently.
                if (odp == 6 && TNksieg[0])
                    {
                    // Wykonuje funkcję check i anul
                    SqlSetCommand(" SELECT mg.faktura_anulowanie(:idd::bigint) ");
                    SqlAddParameter("idd", TANew[1]);
                    SqlOpenQuery(7);
                    W = ReadSelect(7);

                    // An empty result lets the cancellation proceed; anything else leads to the
                    // negative-stock message.
                    if (W[0] == "")
                        {
                        SqlSetCommand(" UPDATE mg_velsavik_pozycje SET ilosc = 0 WHERE id_mg_velsavik IN (SELECT id FROM mg_velsavik WHERE id_mg_sprzedaz = :idd) ");
                        SqlAddParameter("idd", TANew[1]);
                        SqlOpenDml();
                        
                        SqlSetCommand(" UPDATE mg_sprzedaz SET anul=true, icolor = 14 WHERE id = :idd ");
                        SqlAddParameter("idd", TANew[1]);
                        SqlOpenDml();

                        // This call with -1 and the later call with 1 bracket the ledger edits
                        // below.
                        SqlSetCommand(" SELECT modulf1.zsz_mg_sprzedaz_dok(:idd, -1::smallint) ");
                        SqlAddParameter("idd", TANew[1]);
                        SqlOpenDml();

                        // Postings whose account does not begin with 20 are removed; the remaining
                        // ones keep their rows with amounts zeroed.
                        s2 = @"
            				DELETE FROM ks_dekret WHERE id_mg_sprzedaz = :id_s AND konto !~'^20';
            				UPDATE ks_dekret SET kwota = 0.0, kwotaw = 0.0 WHERE id_mg_sprzedaz = :id_s;
            
            				;";
                        SqlSetCommand(s2);
                        SqlAddParameter("id_s", TANew[1]);
                        SqlOpenDml();
                        
                        SqlSetCommand(" SELECT modulf1.zsz_mg_sprzedaz_dok(:idd, 1::smallint) ");
                        SqlAddParameter("idd", TANew[1]);
                        SqlOpenDml();
                        
                        ShowM("Faktura została anulowana", "Faktury sprzedaży", 0, 0);
                        // Refreshes the grid on the cancelled invoice's id so the new flag and
                        // colour show.
                        GridRefresh("SR11P", TANew[1]);
                        return;
                        }
                    else
                        ShowM("Faktura nie może być anulowana ze względu na ujemne stany", "Faktury sprzedaży", 0, 3);
                    return;
                    }
                else
                    return;

                }
            else
                ShowM("Faktura jest już anulowana.", "Faktury sprzedaży", 0, 3);
                
            }
        }
    }
