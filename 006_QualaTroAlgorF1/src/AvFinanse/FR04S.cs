/*
 * Event handlers for a detail grid under a master record. A04, A06 and A11 guard adding, changing
 * and deleting rows: when the master's id_ks_velsavik is nonzero they show a message and set
 * result to false. A11 also blocks rows flagged auto. A26 fills an empty rate from the row's
 * interest, amount and days late. A02 and A12 refresh grids.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.F1.AvFinanse
{
    public class FR04S : AlgorBase
    {
        public void A02()
        {
            Tid = ReadFieldMaster(new[] { "id" });
            // The grid is refreshed only when the master id is present, and it is filtered by that
            // id.
            if (!IsEmpty(Tid[0]))
            {
                GridRefresh("FR04", Tid[0]);
            }
        }

        public void A04()
        {
            Tr = ReadFieldMaster2(new[] { "id_ks_velsavik" });
            if (Tr[0] != 0)
            {
                ShowM("Nie można dodawać pozycji do odsetek zadekretowanych.", "Kompensata", 0, 2);
                result = false;
            }
        }

        public void A06()
        {
            Tr = ReadFieldMaster2(new[] { "id_ks_velsavik" });
            if (Tr[0] != 0)
            {
                ShowM("Nie można poprawiać pozycji odsetek zadekretowanych.", "Finanse", 0, 2);
                result = false;
            }
        }

        public void A26()
        {
            T = ReadField(new[] { "k_odsetek", "kwota", "dni_zwloki", "procent" });
            // Runs only when no rate was entered, so a typed rate is never overwritten,
            // and only when days late and amount are nonzero.
            if (IsEmpty(T[3]) && T[2] != 0 && T[1] != 0)
            {
                // Derives the annual rate as interest*100*365/days/amount. Example: interest 60,
                // amount 1000, 365 days late gives 6.00.
                procent = Round(T[0] * 100 * 365 / T[2] / T[1], 2);

                // Rates strictly within 0.1 of 6, 7, 8, 9, 9.5 or 10 snap to that value. For
                // example, 6.03 becomes 6.00, while 6.1 and 6.5 keep the computed value.
                if (procent > 5.9m && procent < 6.1m)
                {
                    procent = 6.00m;
                }
                else if (procent > 6.9m && procent < 7.1m)
                {
                    procent = 7.00m;
                }
                else if (procent > 7.9m && procent < 8.1m)
                {
                    procent = 8.00m;
                }
                else if (procent > 8.9m && procent < 9.1m)
                {
                    procent = 9.00m;
                }
                else if (procent > 9.4m && procent < 9.6m)
                {
                    procent = 9.50m;
                }
                else if (procent > 9.9m && procent < 10.1m)
                {
                    procent = 10.00m;
                }

                SaveField("procent", procent);
            }
        }

        public void A11()
        {
            Tr = ReadFieldMaster2(new[] { "id_ks_velsavik" });
            if (Tr[0] != 0)
            {
                ShowM("Nie można usuwać pozycji odsetek zadekretowanych.", "Kompensata", 0, 2);
                result = false;
            }

            // This check runs even after the master check has failed, so one delete can show both
            // messages.
            Tr = ReadField(new[] { "auto" });
            // Coalesce turns a null auto flag into false, so only an explicitly true flag blocks
            // deletion.
            if (Coalesce(Tr[0], false) == true)
            {
                ShowM("Ta pozycje można skasować tylko za pomocą funkcji <Odłącz pozycję od noty>", "Finanse", 0, 2);
                result = false;
            }

        }

        public void A12()
        {
            // Refreshes this grid first, then the FP13 grid of the Finanse form.
            GridRefresh("FR04S");
            GridRefreshForm("Finanse", "FP13");
        }
    }
}
