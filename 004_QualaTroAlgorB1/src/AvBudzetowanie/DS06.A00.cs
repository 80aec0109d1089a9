/*
 * Sets up the DS06 screen for the version and year chosen in its toolbar. It resolves the version,
 * reads one row of show flags from pr_deklaracja, and hides each tab whose flag is off. It then
 * runs the COMBOSUB and MIHIDE routines. When the firm id is found in "ZGK,DEM", it fills an
 * object combo column with objects from the previous year.
 */
using System;
using QualaTro.Algor.B1;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public partial class DS06 : AlgorBase
    {
        public void A00()
        {
            idf = IdFirm();
            my_modul = "P";
            Wersja_RK = Tabl(GetToolStripValue("DS06", "DS06_wersja"), GetToolStripValue("DS06", "DS06_rok"), 0);
            subGrid = true;
            RunAlgor("COMBOSUB", 0);
            // Each flag is negated, so a false or missing flag yields true, and that value is
            // passed to HideTabs as its hide argument.
            wer = @" SELECT
                              not coalesce(show_limity,false),
                              not coalesce(show_robocizna,false),
                              not coalesce(show_materialy,false),
            			    not coalesce(show_sprzet,false),
                              not coalesce(show_podwykonawstwo,false),
            			    not coalesce(show_koszty,false),
                              not coalesce(show_sprzedaz,false),
            			    not coalesce(show_konto,false),
            		         not coalesce(show_obiekt,false),
            			    not coalesce(show_kosztyo,false)
            
                       FROM pr_deklaracja
                       WHERE wersja=:_wersja
            		";
            SqlSetCommand(wer);
            // Only the first element of Wersja_RK is used as the version, bound as a short.
            SqlAddParameterT<short>("_wersja", Wersja_RK[0]);
            SqlOpenQuery(0);
            Tabs = ReadSelect(0);
            HideTabs("DR01BSL", Tabs[0]);
            HideTabs("DR01BSR", Tabs[1]);
            HideTabs("DR01BSM", Tabs[2]);
            HideTabs("DR01BSS", Tabs[3]);
            HideTabs("DR01BSP", Tabs[4]);
            HideTabs("DR01PRIROLIO", Tabs[5]);
            HideTabs("DR01ZALVITRO", Tabs[6]);
            HideTabs("DR01BSO", Tabs[9]);
            HideTabs("konto", Tabs[7]);

            HideColumn("DR01ZALVITRO","id_mg_magazyny",true);
            RefreshCounters("DS06");
            _wersja = Wersja_RK[0];
            RunAlgor("MIHIDE", 0);
            if (Contains("ZGK,DEM", idf))
            {
                rr = GetToolStripValue("DS06", "DS06_rok");
                wer = GetToolStripValue("DS06", "DS06_wersja");
                // The year is reduced by one in SQL, so toolbar year 2024 lists objects with rok
                // 2023 for the chosen version.
                sel_obie = "select id as v,pozycja||'- Rok '||rok as k,coalesce(nazwa,'') as o from sl_obiekt where rok=" + Convert.ToInt32(rr) + "-1 and wersja=" + Convert.ToInt32(wer) + " order by rok,wersja,lpad(pozycja::text,4,'0')";
                GridSetComboSelect("id_sl_obiekt0", sel_obie);
                GridSetColClass("id_sl_obiekt0", "ComboBox");
            }
        }
    }
}
