/*
 * Draws the closing block of a report: a "SUMA" row through DruP, an optional remark, a
 * terms-of-trade notice, signature lines and two customer notices, each placed by advancing the
 * shared vertical position y.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
public partial class BOCR02DRUPZ : ReportBase
{   
    public void A02()
    {
      DruP("p02", "", "", "SUMA", t2[3], t2[4], "");
        // y restarts 5 below the last drawn position; past 280 a new page begins and drawing
        // resumes at 90.
        y=GetPosY()+5;
        if(y>280)
        {
          NowaStrona(); y=90;
        }
        // The remark is drawn only when KOM[0] is non-empty, and only then does y advance by 10.
        if(KOM[0]!="")
        { Draw( "STR", KOM[0], "Verdana", 9, 1, 0, 0, 0, 5, y, 0); y=y+10; }
        y=y+5;
         Draw( "STR", "Obowiązują ''Ogólne warunki handlowe dotyczące ocynkowania ogniowego elementów stalowych oraz ich powlekania''", "Verdana", 9, 2, 0, 0, 0, 5, y, 0);
         // y is read back from GetPosY so the signature lines start 30 below wherever the terms
         // notice ended.
         y=GetPosY()+30;
         Draw( "STR", " Data i podpis osoby upoważnionej  .............................................", "Verdana", 9, 0, 0, 0, 0, 10, y, 0);
         // Both signature captions share the same y, at x 10 and x 200.
         Draw( "STR", " Towar przyjął .............................................", "Verdana", 9, 0, 0, 0, 0, 200, y,0,1);
        y=y+4;
         Draw( "STR", " do odbioru dokumentu", "Verdana", 9, 0, 0, 0, 0, 15, y, 0);
         y=y+15;
         Draw( "STR", "Ważna informacja dotycząca klientów", "Verdana", 9, 5, 0, 0, 0, 5, y, 0);
         y=y+6;
         Draw( "STR", "Przy cynkowaniu konstrukcji z profili zamkniętych prosimy informować nas o ukrytych otworach.", "Verdana", 9, 1, 0, 0, 0, 5, y, 0);
         y=y+10;
         Draw( "STR", "Uwaga", "Verdana", 9, 5, 0, 0, 0, 5, y, 0);
         y=y+6;
         Draw( "STR", "Odbiór towaru z płatnością gotówką lub płatnością kartą płatniczą realizujemy w godzinach od 8:00 – 15:00.", "Verdana", 9, 1, 0, 0, 0, 5, y, 0);
    }
    
}


}
