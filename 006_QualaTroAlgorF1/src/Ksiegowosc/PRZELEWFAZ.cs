/*
 * Creates a transfer entry from the current invoice record in two parallel flows: A00 with A20
 * works on k_netto and k_vat, and A01 with A21 works on kwotaw and k_vatw. A00 or A01 checks the
 * row lock and asks for confirmation. It then reads the invoice fields into DN, stops for an
 * unconfirmed invoice or a blocked contractor, and warns about an existing transfer before calling
 * its partner. A20 and A21 read DN[0], so they depend on A00 or A01 having filled it first. Each
 * partner compares the invoice total with the summed positions, calls a database function to add
 * the transfer and refreshes two grids.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{   
    public class PRZELEWFAZ : AlgorBase
    {
        /// <summary>
        /// Holds the one-column row of the contractor query; element 0 is the blokada flag
        /// coalesced to false, so a null flag never blocks.
        /// </summary>
        private dynamic KBlok;

        /// <summary>
        /// Runs only when RecCount is above zero, and stops with a message when IsRowLocked returns
        /// a non-empty user.
        /// </summary>
        public void A00()
        {
            il = RecCount();


            if (il > 0)
            {
                user = IsRowLocked();

                if (!IsEmpty(user))
                {
                    ShowM("Rekord zablokowany przez innego użytkownika", "Komunikat", 0, 2);
                    return;
                }
                else
                {

                    // Only the answer 6 continues; any other answer ends the method without a
                    // message.
                    k = ShowM("Czy utworzyć przelew PLN do rejestru przelewów ?", "Komunikat", 4, 1, 500, 180);
                    if (k == 6)
                    {
                        // DN holds id, status_potw, id_kontr_perso and id_ks_waluta in that order.
                        // Only an empty status_potw lets the flow continue; anything else shows
                        // the unconfirmed-invoice message.
                        DN = (object[])ReadField("id", "status_potw", "id_kontr_perso", "id_ks_waluta");
                        if (IsEmpty(DN[1]))
                        {

                            // The join from kontr_perso to kontr finds the contractor for DN[2];
                            // if no row returns, IsSelect is false and the block check is passed.
                            SqlSetCommand(@"SELECT coalesce(k.blokada,false) FROM kontr k LEFT JOIN kontr_perso kp ON kp.id_kontr=k.id WHERE kp.id=:_id", 0);
                            SqlAddParameter("_id", (object)DN[2]);
                            SqlOpenQuery(0);
                            KBlok = (object[])ReadSelect();
                            if (IsSelect && Convert.ToBoolean(KBlok[0]) == true)
                            {
                                ShowM("Kontrahent zablokowany.", "Komunikat", 0, 2);
                                return;
                            }


                            // Looks for a transfer already tied to this invoice. With no row A20
                            // runs directly; with a number the user must answer 6 again before A20
                            // runs.
                            SqlSetCommand("SELECT coalesce(nr_przelewu,0) FROM ks_przelew WHERE where_oddzial(oddzial::text,':oddzial'::text) and id_ks_faz=:_id");
                            SqlAddParameter("_id", (object)DN[0]);
                            SqlOpenQuery(0);
                            Prz2 = (object[])ReadSelect();
                            if (IsSelect)
                            {
                                if (!IsEmpty(Prz2[0]))
                                {
                                    komunikat = "Przelew istnieje już w rejestrze przelewów. Nr przelewu " + Convert.ToString(Prz2[0]) + ". Kontynuować ?";
                                    k2 = ShowM(komunikat, "Komunikat", 4, 1, 500, 180);
                                    if(k2!=6) return;

                                    A20();
                                }
                            }
                            else A20();
                        }                    
            else ShowM("Faktura niepotwierdzona.", "Komunikat", 0, 2);

                    }
                }
            }
        }

        /// <summary>
        /// Repeats the checks of A00 with its own prompt text, but ends in A21 instead of A20.
        /// </summary>
        public void A01()
        {
            il = RecCount();


            if (il > 0)
            {
                user = IsRowLocked();

                if (!IsEmpty(user))
                {
                    ShowM("Rekord zablokowany przez innego użytkownika", "Komunikat", 0, 2);
                    return;
                }
                else
                {

                    k = ShowM("Czy utworzyć przelew $$ do rejestru przelewów ?", "Komunikat", 4, 1, 500, 180);
                    if (k == 6)
                    {
                        DN = (object[])ReadField("id", "status_potw", "id_kontr_perso", "id_ks_waluta");
                        if (IsEmpty(DN[1]))
                        {

                            SqlSetCommand(@"SELECT coalesce(k.blokada,false) FROM kontr k LEFT JOIN kontr_perso kp ON kp.id_kontr=k.id WHERE kp.id=:_id", 0);
                            SqlAddParameter("_id", (object)DN[2]);
                            SqlOpenQuery(0);
                            KBlok = (object[])ReadSelect();
                            if (IsSelect && Convert.ToBoolean(KBlok[0]) == true)
                            {
                                ShowM("Kontrahent zablokowany.", "Komunikat", 0, 2);
                                return;
                            }


                            SqlSetCommand("SELECT coalesce(nr_przelewu,0) FROM ks_przelew WHERE  where_oddzial(oddzial::text,':oddzial'::text) and id_ks_faz=:_id");
                            SqlAddParameter("_id", (object)DN[0]);
                            SqlOpenQuery(0);
                            Prz2 = (object[])ReadSelect();
                            if (IsSelect)
                            {
                                if (!IsEmpty(Prz2[0]))
                                {
                                    komunikat = "Przelew istnieje już w rejestrze przelewów. Nr przelewu " + Convert.ToString(Prz2[0]) + ". Kontynuować ?";
                                    k2 = ShowM(komunikat, "Komunikat", 4, 1, 500, 180);
                                    if(k2!=6) return;

                                    A21();
                                }
                            }
                            else A21();
                        }
                        else ShowM("Faktura niepotwierdzona.", "Komunikat", 0, 2);

                    }
                }
            }
        }


        public void A20()
        {

             // Returns two columns: whether the summed positions differ from the header total, and
             // that header total. Example: positions 100+23 and 50+10 sum to 183 against a header
             // of 150+30 = 180, so K[0] is true and K[1] is 180. With no positions the sum is
             // coalesced to 0, so any non-zero header counts as a mismatch.
             s1 = @"
            		select coalesce((select sum(coalesce(k_netto,0)+coalesce(k_vat,0))
            		from ks_faz_poz where id_ks_faz=:_id group by id_ks_faz),0)<>
            		(select coalesce(k_netto,0)+coalesce(k_vat,0) from ks_faz where id=:_id),
            		(select coalesce(k_netto,0)+coalesce(k_vat,0) from ks_faz where id=:_id);
            	   ";

            SqlSetCommand(s1);
            SqlAddParameter("_id", (object)DN[0]);
            SqlOpenQuery(0);
            K = (object[])ReadSelect();

            // A mismatch only warns; answering 6 goes on with the header total.
            if (Convert.ToBoolean(K[0]))
            {
                k = ShowM("Kwota faktury różna od kwoty specyfikacji - czy kontynuować ?", "Komunikat", 4, 1, 500, 180);
                if (k != 6) return;
            }

            // For this one idfirm value the user may edit the amount, prefilled with K[1]; every
            // other value calls the two-argument function with no amount.
            if (idfirm == "WELBELOR")
            {
                kwota = MyInputBox("Currency", "Kwota przelewu", ToString(K[1]), ".");

                // Cancel or an empty entry ends without adding a transfer or refreshing the grids.
                if (kwota == "Cancel" || IsEmpty(kwota)) return;

                // Commas become points before conversion, so an entry of 12,50 is read as 12.50.
                kwota = Replace(kwota, ",", ".");
                kwota = ToDecimal(kwota);

                // A zero amount skips the insert but still falls through to the grid refresh
                // below.
                if (kwota != 0m)
                {
                    SqlSetCommand(@" SELECT iksys.przelew_add(:_id::int8,'F'::varchar,:kwota::numeric) ");
                    SqlAddParameter("_id", (object)DN[0]);
                    SqlAddParameterT<decimal>("kwota", kwota);
                    SqlOpenQuery(0);
                    T = (object[])ReadSelect();
                }
            }
            else
            {
                SqlSetCommand(@" SELECT iksys.przelew_add(:_id::int8,'F'::varchar) ");
                SqlAddParameter("_id", (object)DN[0]);
                SqlOpenQuery(0);
                T = (object[])ReadSelect();
            }

            // Both refreshes run whether or not a transfer was added; ZR01 receives the invoice
            // id.
            GridRefresh("ZR01", DN[0]);

            GridRefreshForm("\x005a\x0061\x006b\x0075\x0070", "ZR05");


        }

        /// <summary>
        /// Mirrors A20 on the kwotaw and k_vatw columns and calls przelew_addw instead of
        /// przelew_add, relying on DN filled by A01.
        /// </summary>
        public void A21()
        {

             // Same two-column result as in A20: K[0] flags a mismatch between positions and
             // header, K[1] is the header total used as the prefilled amount.
             s1 = @"
            		select coalesce((select sum(coalesce(kwotaw,0)+coalesce(k_vatw,0))
            		from ks_faz_poz where id_ks_faz=:_id group by id_ks_faz),0)<>
            		(select coalesce(kwotaw,0)+coalesce(k_vatw,0) from ks_faz where id=:_id),
            		(select coalesce(kwotaw,0)+coalesce(k_vatw,0) from ks_faz where id=:_id);
            	   ";

            SqlSetCommand(s1);
            SqlAddParameter("_id", (object)DN[0]);
            SqlOpenQuery(0);
            K = (object[])ReadSelect();

            if (Convert.ToBoolean(K[0]))
            {
                k = ShowM("Kwota $$ faktury różna od kwoty specyfikacji - czy kontynuować ?", "Komunikat", 4, 1, 500, 180);
                if (k != 6) return;
            }

            if (idfirm == "WELBELOR")
            {
                kwota = MyInputBox("Currency", "Kwota przelewu", ToString(K[1]), ".");

                if (kwota == "Cancel" || IsEmpty(kwota)) return;

                // As in the local-currency path, decimal commas are turned into points before
                // conversion.
                kwota = Replace(kwota, ",", ".");
                kwota = ToDecimal(kwota);

                // As in A20, a zero amount sends nothing to the database but the grids are still
                // refreshed.
                if (kwota != 0m)
                {
                    SqlSetCommand(@" SELECT iksys.przelew_addw(:_id::int8,'F'::varchar,:kwota::numeric) ");
                    SqlAddParameter("_id", (object)DN[0]);
                    SqlAddParameterT<decimal>("kwota", kwota);
                    SqlOpenQuery(0);
                    T = (object[])ReadSelect();
                }
            }
            else
            {
                // Without an amount argument the database function receives only the invoice id
                // and the 'F' marker.
                SqlSetCommand(@" SELECT iksys.przelew_addw(:_id::int8,'F'::varchar) ");
                SqlAddParameter("_id", (object)DN[0]);
                SqlOpenQuery(0);
                T = (object[])ReadSelect();
            }

            GridRefresh("ZR01", DN[0]);

            GridRefreshForm("\x005a\x0061\x006b\x0075\x0070", "ZR05");


        }

      
  
    }
}
