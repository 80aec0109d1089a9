/*
 * Prepares and runs the report's main pass. The active panel decides where the bortnica and
 * katownik print flags and the welder setting come from: the PACZKI2POZ and PRR04 toolstrips, or
 * fixed values for any other panel. It then runs the algorithm step, zeroes the counters and
 * tracking fields, sorts "t" and hands control to A18. Afterwards both toolstrip flags of those
 * two panels are set back to true.
 */
using QualaTro.Algor;


namespace QualaTro.Report.H1.ObiegowkaNew
{
    public partial class KARTAOBIEG : ReportBase
    {

        /// <summary>
        /// Dynamic fields, so one field can hold a number or a string depending on which branch set
        /// it.
        /// </summary>
        dynamic _bortnica, _nrlistyproduk, _paczkanr, _paczkanrdod, _typkm, 
                druk_bortnica, druk_katownik, spawacz;

        public new void A00()
        {
            panelName = PanelName();
            RaportParT = raportPar;
            if (panelName == "PACZKI2POZ")
            {
                druk_bortnica = GetToolStripValue("PACZKI2POZ", "PACZKI2POZ_bortnica");
                druk_katownik = GetToolStripValue("PACZKI2POZ", "PACZKI2POZ_katownik");
                // The welder value is the first element read from the panel's bez_spawacza field.
                P = ReadFieldPanel("PACZKI2POZ", "bez_spawacza");
                spawacz = P[0];
            }
            else if (panelName == "PRR04" == true)
            {
                druk_bortnica = GetToolStripValue("PRR04", "PRR04_bortnica");
                druk_katownik = GetToolStripValue("PRR04", "PRR04_katownik");
                spawacz = false;

            }
            else
            {
                // Any other panel gets hard-coded flags: no bortnica, katownik printed.
                druk_bortnica = false;
                druk_katownik = true;

                spawacz = "false";
            }

            RunAlgor(raportShort, 90);

            // Counters are cleared here, before A18 runs, so each call starts from zero.
            x = 0;
            il = 0;
            suma_n = 0;
            lp_poz = 0;
            il_enter = 0;

            _paczkanr = 0;
            _paczkanrdod = "><><";
            _nrlistyproduk = "0";

            _kod = 0;
            _typkm = 666;
            _bortnica = "BO0x0";

            t2 = SqlZerujT(t2);
            // Both tables start empty before SqlSorti receives them.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
            A18();
            // Only these two panels have their toolstrip flags restored; other panels' toolstrips
            // are left untouched.
            if (panelName == "PACZKI2POZ")
            {
                SetToolStripValue("PACZKI2POZ", "PACZKI2POZ_bortnica", true);
                SetToolStripValue("PACZKI2POZ", "PACZKI2POZ_katownik", true);
            }
            else
            {
                if (panelName == "PRR04")
                {
                    SetToolStripValue("PRR04", "PRR04_bortnica", true);
                    SetToolStripValue("PRR04", "PRR04_katownik", true);
                }
            }


        }
    }
}
