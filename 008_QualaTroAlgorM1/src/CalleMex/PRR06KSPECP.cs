/*
 * Drives the PRR06KSPECP panel: a search through a view that falls back to an unfiltered grid
 * reload, a database call for the selected shipment record followed by grid and counter refreshes,
 * and A34, which stores the current id_kr_zlec in T34 before running A61 and refreshing the
 * picture.
 */
using System;

using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
  public partial class PRR06KSPECP: AlgorBase
  {
    //kontrola ogólna procesu 
    public void A00() 
    {
            panel_paint = "PRR06KSPECP";

A60();
SetToolStripIndex(0,9,1);  //AKTUALIZACJA INDEKSU TOOLSTRIPA PODGLĄD-->EDYTOR
}

public void A01()  //Find
{
SetToolStripValue("PRR06KSPECP_find","");
dynamic[] o = ReadView("PRR06KSPECWFIND");
    // A non-empty first view value goes to the PRR06KSPECP_findwys algorithm; otherwise that
    // filter is cleared and the grid is reloaded unfiltered.
    if(!IsEmpty(o[0])){      
       SetToolStripValue("PRR06KSPECP_findwys",o[0]);
       RunAlgor("PRR06KSPECP_findwys",5);
    } else {
     SetToolStripValue("PRR06KSPECP_findwys","");
     GridRefresh("PRR06KSPECP");
     }
   // Runs after both branches, so the picture follows the search result.
   A34();
    
}

public void A02()  //ustawienie procesu wg kart
{
//ID
GridRefresh("PRR06KSPECP1");
T = (Object[]) ReadFieldPanel("PRR06KSPEC","id_kr_wysylki");
T1 = (Object[]) ReadFieldPanel("PRR06KSPEC","id");

// The SQL call runs only when id_kr_wysylki is non-empty; otherwise only PRR06KSPECP1 is
// refreshed.
if(!IsEmpty(T[0])){
SqlSetCommand(" SELECT kraty.palety_ocynkownia('waga'::text,:id_kr_wysylki_kontr::bigint, :id_kr_wysylki::bigint,''::text,0::int) ",0);
SqlAddParameter("id_kr_wysylki",T[0]);
SqlAddParameter("id_kr_wysylki_kontr",T1[0]);
SqlOpenDml();
 // These refreshes come after the DML so the grids and counters show its results.
 GridRefresh("PRR06KSPEC");
 GridRefresh("PRR06KCD");
 GridRefresh("PRR06K",T[0]);
 RefreshCounters("PRR06KSPEC");
}
}

public void A03()  
{
 
 A34();
 
}
public void A34() 
{
T34 =  (Object[]) ReadFieldPanel("PRR06KSPECP","id_kr_zlec");
// T34 is set before A61 runs.
A61();
RefreshPictureBox("PRR06KSPECP");
}
}
}
