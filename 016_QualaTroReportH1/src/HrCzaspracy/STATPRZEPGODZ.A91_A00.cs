/*
 * Sets up an hours statistics report on state shared through the report base. A00 uses druk_poziom
 * to pick which columns to hide, resets its counters, and runs algorithm steps 90 and 91 under the
 * report key. It then registers the header and footer and starts a sorted pass over "t". A91 sets
 * the title, the selection flag and the two period labels, runs one of two heading algorithms and
 * prints two header rows.
 */
using System;
using System.Linq.Expressions;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrCzaspracy
{
    public partial class STATPRZEPGODZ : ReportBase
    {
        public void A91()
        {
            raport_strona=true;
            raport_move=true;
            raport_nazwa="Statystyka przepracowanych godzin Z-03";
            raport_selekcja=true;
            raport_nazwa_rm1=MiesiacRok(mcKala,rokKala);
            raport_nazwa_rm2=MiesiacRok(mcKalb,rokKalb);
            // The same druk_poziom flag decides column hiding in A00, so the heading variant and
            // the visible columns change together.
            if(druk_poziom)
            {
                RunAlgor("NAGLOWEK1",0);
            }
            else
            {
                RunAlgor("NAGLOWEK0",0);
            }
            // Both rows carry the same number of entries, so a column added to one array belongs
            // at the same position in the other.
            DruP(new String[] {"p01","Lp.","nr ","Nazwisko i imię","Kat.","Dział","Nominalny    ","Godziny przepracowane","            ","Url.razem","C-H","C-H","Urlop     ","Urlop    ","Opieka     ","Opieka          "});
            DruP(new String[] {"p02","   ","ew.","               ","     ","     ","czas pracy   ","robocze               ","nadliczbowe","(w godz)","FIRMA","ZUS","Bezpł. 202","Okol. 108","dziecko 106","dorosły 307,308"});
        }
        public void A00()
        {
            // Both branches pass true for p03 and p04. Only this branch also passes true for p09
            // to p14.
            if(druk_poziom)
            {
                Orientacja(1);
                ColumnHide("p03","Kat\t\t",true);
                ColumnHide("p04","Dział.\t",true);
                ColumnHide("p09","C-H FIRMA\t",true);
                ColumnHide("p10","C-H ZUS\t",true);
                ColumnHide("p11","Bezpłatny  ",true);
                ColumnHide("p12","Okolicznościowy\t",true);
                ColumnHide("p13","Opieka dziecko",true);
                ColumnHide("p14","Opieka dorosły",true);
            }
            else
            {
                ColumnHide("p03","Kat\t\t",true);
                ColumnHide("p04","Dział.\t",true);
                ColumnHide("p09","C-H FIRMA\t",false);
                ColumnHide("p10","C-H ZUS\t",false);
                ColumnHide("p11","Bezpłatny  ",false);
                ColumnHide("p12","Okolicznościowy\t",false);
                ColumnHide("p13","Opieka dziecko",false);
                ColumnHide("p14","Opieka dorosły",false);
            }
            // An empty analit becomes false, and any value already set is kept.
            analit=(IsEmpty(analit) ? false : analit);
            lp=0;
            mcx=false;
            raport="STATPRZEPGODZ";
            RunAlgor(raport,90);
            // selekcja is true only while step 91 runs and is cleared right after, so later steps
            // see it false.
            selekcja=true;
            RunAlgor(raport,91);
            selekcja=false;
            Header(raport,91);
            Footer(raport,92);
            TOrder=Tabl(0);
            TKumul=Tabl(new Object[] {10,6,0});
            SqlSorti("t",TOrder,TKumul);
        }
    }
}
