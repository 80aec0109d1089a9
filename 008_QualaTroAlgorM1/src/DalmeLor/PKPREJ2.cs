/*
 * Validates and post-processes the record shown in the PKPREJ2 grid through numbered handlers
 * inherited from AlgorBase. A09 sets result to false when total mileage is negative or the meter
 * reading after is below the reading before. A10 runs database checks for the record, keyed by id.
 * For firm PRK it first recomputes total work hours. It then warns when overtime or harmful-hour
 * sums exceed work hours and shows any text returned by the control functions. A13 refreshes the
 * grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;

namespace QualaTro.Algor.M1.DalmeLor
{
    using static System.Double;
    using static System.Math;
    using static System.Array;

    public class PKPREJ2 : AlgorBase
    {
        public void A05()
        {
        }

        public void A09()
        {
            TStan = ReadField2("przebieg_ogolem", "id");
            
            // Only the first value read is checked, and a negative total clears result without
            // returning, so the meter check below still runs.
            if (TStan[0] < 0)
            {
                ShowM("Przebieg ogółem mniejszy od zera. Rekord nie może zostać zapisany.", "Komunikat", 0, 2);
                result = false;
            }
            
            TStan = ReadField("stan_licznika_przed", "stan_licznika_po");
            // The meter check runs only when both readings are filled in: with 1200 before and
            // 1150 after, sp is -50, so a message is shown, focus moves to stan_licznika_po and
            // result is cleared.
            if (!IsEmpty(TStan[1]))
            {
                if (!IsEmpty(TStan[0]))
                {
                    sp = TStan[1] - TStan[0];
                    if (sp < 0)
                    {
                        ShowM("Stan licznika po mniejszy od stanu licznika przed.", "SiT", 0, 3);
                        PanelSetCurrentCell("PKPREJ2", "stan_licznika_po");
                        result = false;
                    }
                }
            }
        }

        public void A10()
        {

            // Values are used by position below: 0 is id, 1 rok, 2 mc, 3 id_zallelor_slurz and 4
            // data.
            TStan = ReadField("id", "rok", "mc", "id_zallelor_slurz","data");
           
            if (idfirm == "PRK")
            {
                // Null intervals count as zero, so the total is the sum of whichever parts are
                // set, and the grid is refreshed afterwards to show it.
                s2 = $@"
            		update  zallelor_karty_drogowe
            		set godz_pracy_ogolem = coalesce(godz_efektywnych,'00:00:00'::interval)
            							+coalesce(godz_postoju_platnego,'00:00:00'::interval)
            							+coalesce(godz_postoju_bezplatnego,'00:00:00'::interval)
            							+coalesce(godz_zmiana_stanowiska,'00:00:00'::interval)
            							 where id=:idd
            	";
                this.SqlSetCommand(s2);
                this.SqlAddParameter("idd", TStan[0]);
                this.SqlOpenQuery();
                this.GridRefresh("PKPREJ2");
            }

            // Both columns are booleans. For example, godz_ilosc of 8h against 2h plus 7h makes
            // the first one true. These checks only warn and leave result unchanged.
            s3 = $@"
            		select coalesce(godz_ilosc,'00:00:00'::interval) <
            							coalesce(godz_nad_ilosc,'00:00:00'::interval)
            							+coalesce(godz_nad_50,'00:00:00'::interval),
            			   coalesce(godz_ilosc,'00:00:00'::interval) <
            							coalesce(godz_szk_ilosc,'00:00:00'::interval)
            							+coalesce(godz_szk_sw,'00:00:00'::interval)
            							from zallelor_karty_drogowe where id=:idd
            	";
            this.SqlSetCommand(s3);
            this.SqlAddParameter("idd", TStan[0]);
            this.SqlOpenQuery();
            NB = ReadSelect();
            if (NB[0])
            {
                ShowM("Uwaga !!! Suma godzin nadliczbowych \n większa niż ilość godzin pracy.", "Komunikat", 0, 3);
            }

            if (NB[1])
            {
                ShowM("Uwaga !!! Suma godzin szkodliwych \n większa niż ilość godzin pracy.", "Komunikat", 0, 3);
            }

            SqlSetCommand(
                $@" SELECT zallelor_karty_kontrola_czasu(:idd::bigint)");
            this.SqlAddParameter("idd", TStan[0]);
            this.SqlOpenQuery();
            dynamic[] ds = ReadSelect();

            // An empty string from the control function means there is nothing to report.
            if (ds[0] != "")
            {
                ShowM(ds[0], "Komunikat", 0, 3);
            }

            if (idfirm == "ZWS")
            {
                this.SqlSetCommand(
                    " SELECT * FROM karty_drogowe_kontrola_grid(:_rok::smallint, :_mc::smallint, 'P'::character, :_id_zallelor_slurz::bigint,:_data::date)");
                this.SqlAddParameter("_rok", TStan[1]);
                this.SqlAddParameter("_mc", TStan[2]);
                this.SqlAddParameter("_id_zallelor_slurz", TStan[3]);
                this.SqlAddParameter("_data", TStan[4]);
                this.SqlOpenQuery();
                dynamic[] es = ReadSelect();

                if (es[0] != "")
                {
                    ShowM(es[0], "Komunikat", 0, 3);
                }
            }
        }


        public void A13()
        {
            GridRefresh("PKPREJ2");
        }
    }
}
