/*
 * Prints a notice of a length-of-service allowance twice on one page. The same header and text
 * from the row t are drawn once at the top and again from y = 148, after A91 runs. The nowa flag
 * links successive calls: if it is set, the method starts a new page before drawing, and it sets
 * nowa to true on exit.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
    public partial class ZASWNAGSTAZODG : ReportBase
    {
      public void A01()
    {
        // Resets the vertical offset so the first copy starts at the top, and its header is placed
        // at 35 with no added offset.
        y = 0;
        if (nowa) NowaStrona();
        Draw("STR"
        ,"ROK-112/........../"+(t[ 15 ])+"/"+(mcKal)+"/"+(rokKal),"Verdana",10,0,0,0,0,5,35,0);

        jub = t[ 7 ];
        dz = t[ 6 ];
       DruP("p03","1. Nazwisko i imię"
     ,"","- "+t[ 1 ]
     ,"","","","");

        DruP("p03","2. Stanowisko","","- "+t[ 16 ],"","","","");

        LineMove(2,"p03");
        // The text takes t[14] as the date the allowance applies from, t[10] as its percentage and
        // t[18] as the date the payment change takes effect.
        DruP("p03","\t\tZawiadamiam, że z dniem "+t[ 14 ] + " przysługuje Panu(i) dodatek"
     ,"","","","","","");
        DruP("p03","za wysługę lat w wysokości "+t[ 10 ]+"% wynagrodzenia zasadniczego.","","","","","","");
        DruP("p03","Wypłata z tytułu zmiany następuje od dnia "+t[ 18 ]+".","","","","","","");

        LineMove(2,"p01");
        DruP("p03","","Otrzymują:       ","\t","\t","Zatwierdzam:","\t" ,"");
        DruP("p03","","-------------    ","\t","\t","","\t","\t");
        DruP("p03","","Adresat"     ,"\t","\t","..............","\t","\t");
        DruP("p03","","a/a osobowe pracownika"      ,"\t","\t"," ","\t","\t");
        DruP("p03",""," "     ,"\t","\t","..............","\t","\t");

        // Shifts the second copy down by 148, so its header at 35 + y lands at 183.
        y = 148;
        A91();
        Draw("STR"
        ,"ROK-112/........../"+(t[ 15 ])+"/"+(mcKal)+"/"+(rokKal),"Verdana",10,0,0,0,0,5,35+y,0);

        jub = t[ 7 ];
        dz = t[ 6 ];
        LineMove(1,24);
       DruP("p03","1. Nazwisko i imię"
     ,"","- "+t[ 1 ]
     ,"","","","");

        DruP("p03","2. Stanowisko","","- "+t[ 16 ],"","","","");

        LineMove(2,"p03");
        DruP("p03","\t\tZawiadamiam, że z dniem "+t[ 14 ] + " przysługuje Panu(i) dodatek"
     ,"","","","","","");
        DruP("p03","za wysługę lat w wysokości "+t[ 10 ]+"% wynagrodzenia zasadniczego.","","","","","","");
        DruP("p03","Wypłata z tytułu zmiany następuje od dnia "+t[ 18 ]+".","","","","","","");

        LineMove(2,"p01");
        DruP("p03","","Otrzymują:       ","\t","\t","Zatwierdzam:","\t" ,"");
        DruP("p03","","-------------    ","\t","\t","","\t","\t");
        DruP("p03","","Adresat"     ,"\t","\t","..............","\t","\t");
        DruP("p03","","a/a osobowe pracownika"      ,"\t","\t"," ","\t","\t");
        DruP("p03",""," "     ,"\t","\t","..............","\t","\t");

        // Makes the next call open a fresh page, so the next notice does not overlap this one.
        nowa = true;
    }
    }
}
