/*
 * Turns a closed repair order into a sales invoice after a chain of guards. Each guard shows a
 * message and returns early when it fails. The order must have an end date, and neither the
 * accounting (F1) nor the sales (M1) module period may be later than that date's month. A
 * contractor and a payment method must be set, and no sale document may be linked yet. After the
 * user confirms, it calls a database function keyed on the order id and refreshes the grids of the
 * panel it was started from.
 */
namespace QualaTro.Algor.N1.NaFunkcje
{
    public class NAPRAWAZLECFAK : AlgorBase
    {
        public void A00()
        {
            // Field positions matter: index 0 is the order id, 1 the linked sale id, 2 the order
            // number, 3 the end date used as the invoice date, 4 the payment method and 6 the
            // contractor.
            TNa = (object[])this.ReadField2("id", "id_mg_sprzedaz", "numer",
                                            "d_do",
                                            "id_mg_spzap",
                                            "dni_termp",
                                            "id_kontr_perso");
            // When there is no record, il is zero and nothing happens.
            il = RecCount();

            if (il > 0)
            {
                // An empty end date means the order is not closed.
                if (IsEmpty(TNa[3]))
                {
                    this.ShowM("Zlecenie nie jest zamknięte - nie można utworzyć faktury!", "Zlecenia napraw", 0, 2);

                    return;
                }


                // The year and the zero-padded month are joined into one integer so that periods
                // compare in order; month 3 becomes the year followed by "03". The check passes
                // when the module's current period is not after the invoice month.
                s1 = @" select (m.rok_kal||lpad(m.mc_kal::text,2,'0'))::int4 <= (extract('year' from :d_fak::date)||lpad(extract('month' from :d_fak::date)::text,2,'0'))::int4
            			    from iksys.moduly m 
                            where modul='F1'
                          ";
                this.SqlSetCommand(s1);


                this.SqlAddParameter("d_fak", TNa[3]);

                this.SqlOpenQuery();
                TF = (object[])this.ReadSelect();

                // The query returns one boolean; false means the invoice month is already archived
                // in accounting.
                if (TF[0])
                {
                }
                else
                {
                    this.ShowM("Archiwalny miesiąc w księgowości - nie można utworzyć faktury!", "Zlecenia napraw", 0, 2);

                    return;
                }

                s2 = @" select (m.rok_kal||lpad(m.mc_kal::text,2,'0'))::int4 <= (extract('year' from :d_fak::date)||lpad(extract('month' from :d_fak::date)::text,2,'0'))::int4
            				from iksys.moduly m 
                            where modul='M1'
                         ";
                this.SqlSetCommand(s2);


                this.SqlAddParameter("d_fak", TNa[3]);

                this.SqlOpenQuery();
                TM = (object[])this.ReadSelect();

                // Same period check, this time against the sales module.
                if (TM[0])
                {
                }
                else
                {
                    this.ShowM("Archiwalny miesiąc w sprzedaży - nie można utworzyć faktury!", "Zlecenia napraw", 0, 2);

                    return;
                }


                if (TNa[6]== 0)
                {
                    this.ShowM("Brak kontrahenta - nie można utworzyć faktury!", "Zlecenia napraw", 0, 2);

                    return;
                }

                if (TNa[4] == 0)
                {
                    this.ShowM("Brak sposobu płatności - nie można utworzyć faktury!", "Zlecenia napraw", 0, 2);

                    return;
                }

                // A zero sale id means no invoice exists yet; otherwise the user is told one was
                // already issued.
                if (TNa[1] == 0)
                {
                    k = this.ShowM("Czy wystawić fakturę sprzedaży do zlecenia nr " + ToString(TNa[2]) + "?", "Zlecenia napraw", 4, 1);
                    // Only a return of 6 from the prompt goes on to create the invoice.
                    if (k == 6)
                    {
                        // The database function differs when idfirm is "ZGK"; both take the order
                        // id as BIGINT.
                        if (this.idfirm == "ZGK")
                        {
                            this.SqlSetCommand(" SELECT zam.zam_obce_realizacja_faktura_naprawa_kontr2(:idd::BIGINT) ");
                        }
                        else
                        {
                            this.SqlSetCommand(" SELECT zam.zam_obce_realizacja_faktura_naprawa(:idd::BIGINT) ");
                        }

                        this.SqlAddParameter("idd", TNa[0]);

                        this.SqlOpenDml();

                        // What is refreshed depends on the calling panel: NN01 reloads the row for
                        // TNa[0], the OR02NAP grid and its counters, while NN04 reloads its own
                        // grid and counters.
                        panelName = this.PanelName();

                        if (panelName == "NN01")
                        {
                            this.GridRefresh("NN01", TNa[0]);
                            this.GridRefresh("OR02NAP");
                            this.RefreshCounters("NN01");
                        }


                        if (panelName == "NN04")
                        {
                            this.GridRefresh("NN04");
                            this.RefreshCounters("NN04");
                            return;
                        }
                    }

                }
                else
                {
                    this.ShowM("Faktura już była wystawiona!", "Zlecenia napraw", 0, 2);

                    return;
                }
            }
        }
    }
}
