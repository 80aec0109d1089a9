/*
 * Builds a yearly staff-rotation table per department, laid out as 16 columns: the department,
 * twelve month counts, a row total, a head count and the total as a percentage of the head count.
 * A99 declares the selection inputs and A90 runs the queries. A91 draws the title and column
 * header, A00 drives a run, A01 prints each department row while adding it into t2, and A02 prints
 * that sum. The shared counter p must be 0 before the first A01 call; A00 sets it and A02 resets
 * it. Init defines the named cell layouts (x00–x04, p00–p04) that the printing calls use.
 */
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Compression;
using QualaTro.Algor;
namespace  QualaTro.Algor.Koszty.Selveto
{
public class KEFROTACJAROK:ReportBase
   {
/// <summary>
/// Declares the selection form; the fields set on the next line are passed as arguments to WARS, so
/// they must be assigned before that call.
/// </summary>
public void A99()
{
choiceList="";dropDownStyle=0;maskEdit="";widocznosc=3;varName="sli";fieldName="indek";parName="kkk";maxLength=100;numLength=10;dotLength=0;foreColor="0;0;0";backColor1="230;232;222";backColor2="237;235;224";gradientStyle=0;oper="";equal="";lessThen="";greaterThen="";
// Text box for czaspracy, the minimum number of days of service that A90 sends as :czas; "=" and
// "30" go in the comparison and value argument positions.
WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"czaspracy","","",1,"Staż pracy w firmie w dniach",foreColor,backColor1,backColor2,gradientStyle,"=","30",lessThen,greaterThen);
ComboRokMc(true);
}
/// <summary>
/// Runs two queries through query slot 0: first the company row, stored in TFirma, then the
/// department counts. TFirma has to be read out before the second query reuses slot 0.
/// </summary>
public void A90()
{
SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ",0);
SqlOpenQuery(0);
TFirma=ReadSelect(0);
// A month column counts a row only when b.mc is that month, d_end as text matches the year
// followed by that month (for month 3, the year then "-03"), and today minus d_start plus one is
// at least :czas; a start 29 days ago gives 30 and passes a limit of 30. Column 13 counts every
// b.mc = 12 row without the date or service tests, and column 14 is a zero that A01 overwrites.
// Only rows with a contract and a matching department dictionary entry remain, grouped by
// description and ordered by their largest parametr as an integer.
s1=@"
            select  sp.opis,
            	sum(case when  b.mc=1 and d_end::text~(:r::text||'-01') and (now()::date-d_start)+1>=:czas  then 1 else 0 end),
            	sum(case when  b.mc=2 and d_end::text~(:r::text||'-02')  and (now()::date-d_start)+1>=:czas then 1 else 0 end),
            	sum(case when  b.mc=3 and  d_end::text~(:r::text||'-03')  and (now()::date-d_start)+1>=:czas then 1 else 0 end),
            	sum(case when  b.mc=4 and  d_end::text~(:r::text||'-04')  and (now()::date-d_start)+1>=:czas then 1 else 0 end),
            	sum(case when  b.mc=5 and  d_end::text~(:r::text||'-05')  and (now()::date-d_start)+1>=:czas then 1 else 0 end),
            	sum(case when  b.mc=6 and  d_end::text~(:r::text||'-06')  and (now()::date-d_start)+1>=:czas then 1 else 0 end),
            	sum(case when  b.mc=7 and  d_end::text~(:r::text||'-07')  and (now()::date-d_start)+1>=:czas then 1 else 0 end),
            	sum(case when  b.mc=8 and  d_end::text~(:r::text||'-08')  and (now()::date-d_start)+1>=:czas then 1 else 0 end),
            	sum(case when  b.mc=9 and  d_end::text~(:r::text||'-09')  and (now()::date-d_start)+1>=:czas then 1 else 0 end),
            	sum(case when  b.mc=10 and  d_end::text~(:r::text||'-10')  and (now()::date-d_start)+1>=:czas then 1 else 0 end),
            	sum(case when  b.mc=11 and  d_end::text~(:r::text||'-11')  and(now()::date-d_start)+1>=:czas then 1 else 0 end),
            	sum(case when  b.mc=12 and  d_end::text~(:r::text||'-12')  and (now()::date-d_start)+1>=:czas then 1 else 0 end),
            	sum(case when  b.mc=12                                                     then 1 else 0 end),
            	0 as razem
            	from pl_bparch b
            	left join pl_listy l on l.id=b.id_pl_listy
            	left join ka_umowy u on u.id=b.id_ka_umowy
            	left join ka_slownik s on s.kods='DZIAŁ'
            	left join ka_slownik_poz sp on sp.id_ka_slownik=s.id and l.nr_listy=sp.kods
            	where  b.rok=:r and b.is_angaz=true and b.id_ka_umowy is not null  and  sp.id is not null
            	group by sp.opis
            	order by max(sp.parametr)::integer
            		";
// An empty entry becomes 0; with 0 the service test only fails for d_start more than one day after
// today.
czaspracy= (IsEmpty(czaspracy))?0:czaspracy;
SqlSetCommand(s1);
// :r supplies the year both for b.rok and for the d_end month pattern; :czas gets the day limit as
// an integer.
SqlAddParameter("r",rokKala);
SqlAddParameter("czas",ToInt(czaspracy)); 
SqlOpenQuery(0);
}
public void A91()
{
// Header step: title, year line, the NAGLOWEK0 block, a move down, the selection once per run,
// then the column labels.
raport_nazwa= "Rotacja pracowników";
raport_nazwa_rm1= "Rok " + rokKala.ToString();
Draw("STR",raport_nazwa,"Verdana",11,1,0,0,0,87,16,0);
Draw("STR",raport_nazwa_rm1,"Verdana",10,1,0,0,0,90,23,0);
RunAlgor("NAGLOWEK0",0);
LineMove(1,30);
// ustawiam ilość kolumn i szerokość druku przekazuję tablicę nagłówków
if (selekcja)
{DruSel();
    // selekcja is set true only in A00, so the selection block prints on the first header of a run
    // and later A91 calls skip it.
    selekcja=false;
}
// The first element names the p01 layout and the sixteen labels match its sixteen cells in Init;
// Razem is filled from t[14] and Obsada from t[13], in that order, by A01 and A02.
DruP(new string[]{"p01","Kefirek","I","II","III","IV","V","VI","VII","VIII","IX","X","XI","XII","Razem","Obsada","%"});
}
public void A00()
{
    // Starts a run: clears the row counter and re-enables the selection printout. It then calls
    // RunAlgor with 90 and Header with 91, the same numbers that A90 and A91 carry.
    p=0;
    selekcja=true;
    RunAlgor(raportShort,90);
    Header(raportShort,91);
    // Both tables start from Tabl(0); the name "t" given to SqlSorti is the row array that A01
    // reads.
    TOrder=Tabl(0);
    TKumul=Tabl(0);
    SqlSorti( "t",TOrder,TKumul);
}
    
public void A01()
{
    // p counts printed rows so that the first one can seed the running total.
    p=p+1;
    // Twelve month counts summed, e.g. 2, 0, 1 and nine zeros give 3; t[14] must be set before the
    // accumulation below so that t2[14] includes it.
    suma=(t[1]+t[2]+t[3]+t[4]+t[5]+t[6]+t[7]+t[8]+t[9]+t[10]+t[11]+t[12]);
    t[14]=suma;
    // The 100M literal keeps the arithmetic decimal: 3 out of a head count of 40 gives 7.5, and a
    // zero head count prints 0 instead of dividing by zero.
    procent=(t[13]!=0)?Round((100M*t[14]/t[13]),2):0;
    DruP("p03",t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11],t[12],t[14],t[13],procent);
    // The first row seeds t2 through TablCopy and each later row is added to it, so after the last
    // row t2 holds column sums.
    if (p==1)
        t2=TablCopy(t);
    else
        t2=t2+t;
}
    
public void A02()
{
    // The total percentage comes from the summed counts, not from averaging row percentages: rows
    // 3/40 and 1/10 give 4/50 = 8, whereas the average of 7.5 and 10 would be 8.75.
    procent=(t2[13]!=0)?Round((100M*t2[14]/t2[13]),2):0;
    // "Razem" is printed in the label cell instead of t2[0].
    DruP("p04","Razem",t2[1],t2[2],t2[3],t2[4],t2[5],t2[6],t2[7],t2[8],t2[9],t2[10],t2[11],t2[12],t2[14],t2[13],procent);
    // Resetting p makes the first A01 of the next run seed t2 afresh rather than adding to this
    // run's totals.
    p=0;
}
/// <summary>
/// Rtf calls are grouped by layout name: x00 to x04 get three each, while p00, p01, p03 and p04 get
/// sixteen each, one per value or label the DruP calls pass. In p03 and p04 the first cell is
/// centered and the other fifteen are right-aligned, and p04 uses Arial8Bold for the totals row.
/// Changing the number of printed columns means changing these groups together with the arrays in
/// A91, A01 and A02.
/// </summary>
public override void Init()
{
   Rtf("x00","52X",Fonts.CourierNew9 ,Alignment.center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x00" ,"5X",Fonts.CourierNew9 ,Alignment.center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x00","36X",Fonts.CourierNew9 ,Alignment.center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x01","52X",Fonts.CourierNew9 ,Alignment.left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x01" ,"5X",Fonts.CourierNew9 ,Alignment.left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x01","36X",Fonts.CourierNew9 ,Alignment.left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x02","52X",Fonts.CourierNew9 ,Alignment.right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x02" ,"5X",Fonts.CourierNew9 ,Alignment.left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x02","36X",Fonts.CourierNew9 ,Alignment.center,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x03","52X",Fonts.CourierNew9 ,Alignment.right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x03" ,"5X",Fonts.CourierNew9 ,Alignment.left,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x03","36X",Fonts.CourierNew9 ,Alignment.right,true,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x04","52X",Fonts.CourierNew9 ,Alignment.right,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x04" ,"5X",Fonts.CourierNew9 ,Alignment.center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("x04","36X",Fonts.CourierNew9 ,Alignment.center,false,KnownColor.DarkSlateGray,KnownColor.DarkSlateGray,KnownColor.White);
   Rtf("p00","11X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White); 
   Rtf("p00" ,"4X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p00" ,"4X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p00" ,"4X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p00" ,"4X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p00" ,"4X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p00" ,"4X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p00" ,"4X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p00" ,"4X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p00" ,"4X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p00" ,"4X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p00" ,"4X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p00" ,"4X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p00" ,"7X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p00" ,"7X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p00" ,"7X",Fonts.Arial8,      Alignment.right,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
   Rtf("p01" ,"8X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White); 
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p01" ,"4X",Fonts.Arial8,      Alignment.left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"4X",Fonts.Arial8,      Alignment.center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p03" ,"###",Fonts.Arial8,      Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"4X",Fonts.Arial8Bold,Alignment.center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rtf("p04" ,"###",Fonts.Arial8Bold,Alignment.right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
   Rozmiar(0,0);
   Skala(1,100);                             
   // x04 is the only layout for which the separator before the first column is turned off.
   SeparatorBeforeFirstColumn("x04",false);
   FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
   TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);     BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);
   FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
   FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray); 
   FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);  
   BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray); 
   // p01 differs from p03 and p04 only in the last two spacing numbers (4 instead of 3), and its
   // borders below use 2 and 4 where theirs use 0 and 3.
   FormatRow("p01",4,0,0,4,4,Fonts.CourierNew12,KnownColor.Black);
   FormatRow("p03",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black);
   FormatRow("p04",4,0,0,3,3,Fonts.CourierNew12,KnownColor.Black); 
   TopBorder("p01",0,16,2,4,KnownColor.Black);     BottomBorder("p01",0,16,2,4,0,KnownColor.Black);
   TopBorder("p03",0,16,0,3,KnownColor.Black);     BottomBorder("p03",0,16,0,3,0,KnownColor.Black);
   TopBorder("p04",0,16,0,3,KnownColor.Black);     BottomBorder("p04",0,16,0,3,0,KnownColor.Black);
}
}}
