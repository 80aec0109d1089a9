/*
 * Builds a sectioned comparison report. Each section adds rows to the "A1" view holding two
 * amounts read through OO, their difference, and the second as a percentage of the first. It then
 * prints those rows, totals them under "Razem" and prints a summary line. Section totals are
 * folded into the running array T1 with TablSum, so the last summary lines show gross and net
 * results. The rok_kal, mc_kal, rok and mc values are registered through ZSINITO under the user id
 * before A90, the header and any amounts.
 */
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.Koszty.Kosztyopg
{
    public partial class WYNF1OPG : ReportBase
    {
        public void A10()
        {
            ColumnHide("p",3);
            aaa = id_users_mc;
            this.ZSINITO(aaa);
            this.ZSINITO("rok_kal",rokKala,aaa);
            this.ZSINITO("mc_kal",mcKala,aaa);
            this.ZSINITO("rok",arok,aaa);
            this.ZSINITO("mc",amc,aaa);
            // T1 starts with two blank text columns and zeroed numeric columns. DruP reads indices
            // 2 to 5 as its numeric columns.
            T1 = Tabl(" "," ",0,0,0,0,0);
            A90();
            Header("WYNF1OPG",91);
            p1 = OO("sm700");
            p2 = OO("sw710");
            // Row columns are first amount, second amount, zero, difference and percentage. For
            // example, p1=200 and p2=50 give 150 and 50*100/200 = 25.
            DTVAdd("A1","Produkcja podstawowa\t\t\t     ",p1,p2,0,   p1-p2,(p2*100/p1));
            p1 = OO("sm701+sm702+sm703"); p2 = OO("sw711");
            DTVAdd("A1","Sprzedaż usług niematerialnych  \t",p1,p2,0,   p1-p2,(p2*100/p1));
            tp = Tabl(1,2,3,4,5,6);
            DTVDru("A1","p03","tp");
            DTVSum("A1","Razem","Razem");
            T = DTVTabl("Razem","Razem");
            // This first summary line prints the section's own totals T, before they are merged
            // into T1.
            DruP("p04","Razem",T[2],T[3],T[4],T[5],(T[3]*100/T[2]));
            T1 = TablSum(T1,T);
            // Clearing both views keeps this section's rows and totals out of the next section's
            // sum.
            DTVRemove("A1");
            DTVRemove("Razem");
            p1 = OO("sm733");p2 = OO("sw731");
            DTVAdd("A1","Towary handlowe   \t\t\t     ",p1,p2,0,   p1-p2,(p2*100/p1));
            p1 = OO("sm740");p2 = OO("sw741");
            DTVAdd("A1","Materiały           \t\t\t\t",p1,p2,0,   p1-p2,(p2*100/p1));
            tp = Tabl(1,2,3,4,5,6);
            DTVDru("A1","p03","tp");
            DTVSum("A1","Razem","Razem");
            T = DTVTabl("Razem","Razem");
            T1 = TablSum(T1,T);
            // From here on, summary lines print T1, the running total of all sections so far.
            DruP("p04","Razem",T1[2],T1[3],T1[4],T1[5],(T1[3]*100/T1[2]));
            DTVRemove("A1");
            DTVRemove("Razem");
            p1 = 0;p2 = OO("sw751");
            // Because p1 is forced to 0, the percentage is set to 0 rather than dividing by zero.
            DTVAdd("A1","Koszty finansowe           \t\t",p1,p2,0,   p1-p2,(p1 != 0 ? p2*100/p1 : 0));
            p1 = OO ("sm750"); p2 = 0;
            DTVAdd("A1","Przychody finansowe\t\t\t\t",p1,p2,0,   p1-p2,(p2*100/p1));
            p1 = OO ("sm760+sm762"); p2 = 0;
            DTVAdd("A1","Pozostałe przychody\t\t\t\t",p1,p2,0,   p1-p2,(p2*100/p1));
            p1=0; p2 = OO("sw761");
            DTVAdd("A1","Koszty operacji fin.\t\t\t\t",p1,p2,0,   p1-p2,(p1 != 0 ? p2*100/p1 : 0));
            tp = Tabl(1,2,3,4,5,6);
            DTVDru("A1","p03","tp");
            DTVSum("A1","Razem","Razem");
            T = DTVTabl("Razem","Razem");
            T1 = TablSum(T1,T);
            DruP("p04","Razem",T1[2],T1[3],T1[4],T1[5],(T1[3]*100/T1[2]));
            DTVRemove("A1");
            DTVRemove("Razem");
            p1 = OO("sm770"); p2 = 0;
            DTVAdd("A1","Zyski nadzwyczajne    \t\t",p1,p2,0,   p1-p2,(p2*100/p1));
            p1 = 0;p2=OO("sw771");
            DTVAdd("A1","Straty nadzwyczajne        \t",p1,p2,0,   p1-p2,(p1 != 0 ? p2*100/p1 : 0));
            tp = Tabl(1,2,3,4,5,6);
            DTVDru("A1","p03","tp");
            DTVSum("A1","Razem","Razem");
            T = DTVTabl("Razem","Razem");
            T1 = TablSum(T1,T);
            DruP("p04","Razem",T1[2],T1[3],T1[4],T1[5],(T1[3]*100/T1[2]));
            DTVRemove("A1");
            DTVRemove("Razem");
            p1 = 0;p2=OO("sw771");
            DTVAdd("A1","Straty nadzwyczajne \t",p1,p2,0,   p1-p2,(p1 != 0 ? p2*100/p1 : 0));
            p1 = OO("sm770"); p2 = 0;
            DTVAdd("A1","Zyski nadzwyczajne   \t",p1,p2,0,   p1-p2,(p2*100/p1));
            tp = Tabl(1,2,3,4,5,6);
            DTVDru("A1","p03","tp");
            tp = Tabl(1,2,3,4,5,-1);
            DTVSum("A1","Razem","WYNIK BRUTTO");
            // These totals are labelled WYNIK BRUTTO but are not merged into T1. The gross line
            // therefore shows T1 as it stood after the previous section.
            T = DTVTabl("Razem","WYNIK BRUTTO");
            DruP("p04","WYNIK FINANSOWY BRUTTO",T1[2],T1[3],T1[4],T1[5],(T1[3]*100/T1[2]));
            DTVRemove("A1");
            DTVRemove("Razem");
            p1 = 0;p2=OO("sw870");
            DTVAdd("A1","Inne obciążenia wyniku    \t\t",p1,p2,0,   p1-p2,(p1 != 0 ? p2*100/p1 : 0));
            tp = Tabl(1,2,3,4,5,6);
            DTVDru("A1","p03","tp");
            DTVSum("A1","Razem","Razem");
            T = DTVTabl("Razem","Razem");
            // Merging this section into T1 gives the figures printed on the net result line.
            T1 = TablSum(T1,T);
            DruP("p04","WYNIK FINANSOWY NETTO",T1[2],T1[3],T1[4],T1[5],(T1[3]*100/T1[2]));
        }
    }
}
