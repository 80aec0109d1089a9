/*
 * Builds a cash report page header: it resets the report flags and names, runs NAGLOWEK0, draws
 * two centered title lines from Rap[0..3], then prints the p07 row, the p01 column headings and a
 * blank p02 row.
 */
using System;
using QualaTro.Algor;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04DRU1B : ReportBase
    {
        public void A91()
        {

            raport_strona= (System.Object)true;
            raport_move= (System.Object)true;
            raport_nazwa="";
            raport_selekcja= (System.Object)true;
            raport_nazwa_rm1="";
            raport_nazwa_rm2="";
            RunAlgor("NAGLOWEK0",0);
            opis= (System.Object)("RAPORT KASOWY " + Rap[1]+" NR:");
            opis= (System.Object)( opis +Rap[0]);
            // Centers the text on a 210-wide area: a measured width of 90 gives x = (210-90)/2 =
            // 60.
            x=(210-ToInt(LengthText(opis,"Arial",11,1)))/2.0;
            Draw("STR",opis,"Arial",11,1,0,0,0,x,25,0);
            opis= (System.Object)("za okres od " +Rap[2]+" do ");
            opis= (System.Object)( opis +Rap[3]);//3:do
            x=(210-ToInt(LengthText(opis,"Arial",11,1)))/2.0;
            Draw("STR",opis,"Arial",11,1,0,0,0,x,30,0);
            // pocz_rap fills the first slot, and tr[0] and tr[1] fill the last two, matching Poz,
            // Przychód and Rozchód in the p01 headings.
            DruP("p07", pocz_rap,"","","","","","","",tr[0],tr[1]);
            DruP(new string[]{"p01","Poz","Data","Dowód","", " Nr dokumentu","Kto-nazwa, nazwisko","Opis","","Przychód","Rozchód"});
            DruP(new string[]{"p02","","","","","","","","","",""});
        }
    }
}
