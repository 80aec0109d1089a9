/*
 * Configures the DS06 declaration view for the version and year picked in the toolbar. It loads
 * that version's display flags from pr_deklaracja and uses them to hide tabs and the konto column.
 * When the active combo is CBMCDR01D it refreshes the grid and reselects every result label. For
 * idf values ZGK or DEM it also gives column id_sl_obiekt0 a lookup of the previous year's
 * objects.
 */
using System;


namespace QualaTro.Algor.B1.AvBudzetowanie
{
///<summary> 
    ///TYP DEKLARACJI - PROGRAM
    ///
    ///Tytuł DS06.
    ///</summary> 
     
  public partial class DS06 :AlgorBase
  {
    public void A13()
    {
      my_modul="P";
      // Wersja_RK[0] is used below both as the query's version parameter and as the value stored
      // in _wersja.
      Wersja_RK = Tabl(GetToolStripValue("DS06","DS06_wersja"),GetToolStripValue("DS06","DS06_rok"),0);
      subGrid = true; // ,</subGrid>
      RunAlgor("COMBOSUB"); // akcja COMBOSUB
   //<strip_DataSQL>
     wer = @"  SELECT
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
        SqlAddParameterT<short>("_wersja", Wersja_RK[0]);// strip_Row ='_wersja</_param>'
      SqlOpenQuery();
      // Each of the ten columns is negated with a false default, so a null or false flag yields
      // true for the hide call; for example, show_robocizna null gives Tabs[1] = true.
      Tabs= (object[])ReadSelect();//strip_SQLEXEC=1
      // Tabs indexes follow the SELECT column order, so reordering or inserting columns in the
      // query shifts which tab each flag controls.
      HideTabs("DR01BSL",Tabs[0]);//,<_tabs>,DR01BSL,0,</_tabs>
      HideTabs("DR01BSR",Tabs[1]);//,<_tabs>,DR01BSR,1,</_tabs>
      HideTabs("DR01BSM",Tabs[2]);//,<_tabs>,DR01BSM,2,</_tabs>
      HideTabs("DR01BSS",Tabs[3]);//,<_tabs>,DR01BSS,3,</_tabs>
      HideTabs("DR01BSP",Tabs[4]);//,<_tabs>,DR01BSP,4,</_tabs>
      HideTabs("DR01PRIROLIO",Tabs[5]);//,<_tabs>,DR01PRIROLIO,5,</_tabs>
      HideTabs("DR01ZALVITRO",Tabs[6]);//,<_tabs>,DR01ZALVITRO,6,</_tabs>
      HideTabs("DR01BSO",Tabs[9]);//,<_tabs>,DR01BSO,9,</_tabs>
      HideColumn("konto",Tabs[7]);
      // Grid and label refresh run only for this combo; other combos get only the tab hiding and
      // counter refresh.
      if (Combo=="CBMCDR01D")
      {//<DeklaracjaLastRow>
        GridRefresh("DS06");
        DynamicLabelSelect("obl_rp");
        DynamicLabelSelect("obl_rw");
        DynamicLabelSelect("obl_mp");
        DynamicLabelSelect("obl_mw");
        DynamicLabelSelect("obl_sp");
        DynamicLabelSelect("obl_sw");
        DynamicLabelSelect("obl_pp");
        DynamicLabelSelect("obl_pw");
        DynamicLabelSelect("obl_kp");
        DynamicLabelSelect("obl_kw");
        DynamicLabelSelect("obl_op");
        DynamicLabelSelect("obl_ow");
        DynamicLabelSelect("obl_lp");
        DynamicLabelSelect("obl_lw");
        DynamicLabelSelect("obl2p");
        DynamicLabelSelect("obl2w");
        DynamicLabelSelect("obl_spdp");
        DynamicLabelSelect("obl_spdw");
        DynamicLabelSelect("oblsallp");
        DynamicLabelSelect("oblsallw");
         DynamicLabelSelect("wyn_pa");
        DynamicLabelSelect("wyn_wa");
        DynamicLabelSelect("wyn_ps");
        DynamicLabelSelect("wyn_ws");
        DynamicLabelSelect("obl_lim");
      }//</DeklaracjaLastRow>
        RefreshCounters("DS06"); // liczniki wierszy
     //</strip_DataSQL>
      _wersja = Wersja_RK[0];// ,<_wersja>,Wersja_RK,0,</_wersja>
        RunAlgor("MIHIDE"); // akcja MIHIDE
      if(Contains("ZGK,DEM", idf)) // idf IN ('ZGK','DEM')
      {//<drzewo>
        rr = GetToolStripValue("DS06","DS06_rok");
        wer = GetToolStripValue("DS06","DS06_wersja");
        int rok, wersja;
        // TryParse leaves 0 when the toolbar text is not a number, so the filter becomes rok=0-1.
        int.TryParse(Convert.ToString((object)rr), out rok);
        int.TryParse(Convert.ToString((object)wer), out wersja);
        // The year arithmetic runs in SQL: year 2024 produces rok=2024-1, matching 2023 objects.
        // lpad sorts pozycja numerically as text, e.g. 7 becomes 0007 and precedes 0012.
        sel_obie = "select id as v,pozycja||'- Rok '||rok as k,coalesce(nazwa,'') as o from sl_obiekt where rok="+rok+"-1 and wersja="+wersja+" order by rok,wersja,lpad(pozycja::text,4,'0')";
          GridSetComboSelect("id_sl_obiekt0", sel_obie); // Słownik lookUp z obiektów na dany rok
        GridSetColClass("id_sl_obiekt0","ComboBox");
      }//</drzewo>      
  
    }  //A13
 

  }//DS06
}//Algor
