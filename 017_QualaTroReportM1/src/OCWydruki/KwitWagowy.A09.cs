/*
 * Lays out the ticket body twice on one page: a first copy, a dashed separator at y 145, then a
 * header run and a second copy printing the same rows. Both copies read the row t fetched once by
 * SqlSorti.
 */
namespace QualaTro.Report.M1.OCWydruki

{using System;
using QualaTro.Algor;

public abstract partial class KwitWagowy : ReportBase
{
  public void A09()
  {
     A90()     ;
     y=6;
     A91();
     A81();

     this.TOrder=Tabl(7);
   	 this.TKumul=Tabl(0);
   	 SqlSorti( "t", TOrder, TKumul);
    // When SqlSorti leaves t null, nine empty strings take its place so t[1] through t[8] can
    // still be indexed and the rows print with blank values.
    if (t == null)
    {
        t = Tabl(
          "",
          "",
          "",
          "",
          "",
          "",
          "",
          "",
          ""
      );
    }
    DruP("p03", "", "Pomiar 1 Data i czas: " + t[7],"","","","","");
    DruY("p01", "",
          t[1], t[2], t[3], t[4], t[5], t[6]
    );

    DruP("p02", "", "Pomiar 2 Data i czas: " + t[8], "", "", "", "", "");

    // Signature lines sit 20 units below wherever the last printed row ended.
    y = (GetPosY()+20);

    Draw("STR", " Podpis kierowcy .............................................", "Verdana",9, 0, 0, 0, 0, 10, y,0);
    Draw("STR", " Operator wagi .............................................", "Verdana",9, 0, 0, 0, 0, 200, y,0,1);

    Draw("STR", "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -", "Arial", 12, 2, 0, 0, 0, 5,145,0);



       RunAlgor("NAGLOWEKDK", 2);
       // The second copy restarts at a fixed 155, just under the separator at 145.
       y=155;
       A91();
       y=GetPosY();
        // The move shrinks as y grows past 151: a y of 160 gives 61 + (151 - 160) = 52.
        LineMove(1, 61 + (151 - y));
        A81();
        DruP("p03", "", "Pomiar 1 Data i czas: " + t[7],"","","","","");
    DruY("p01", "",
          t[1], t[2], t[3], t[4], t[5], t[6]
    );

    DruP("p02", "", "Pomiar 2 Data i czas: " + t[8], "", "", "", "", "");

    y = (GetPosY()+20);

    Draw("STR", " Podpis kierowcy .............................................", "Verdana",9, 0, 0, 0, 0, 10, y,0);
    Draw("STR", " Operator wagi .............................................", "Verdana",9, 0, 0, 0, 0, 200, y,0,1);


  }
  }}
