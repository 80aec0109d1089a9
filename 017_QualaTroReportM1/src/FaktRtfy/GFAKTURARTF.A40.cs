/*
 * Prints the invoice total: when j is 0 it builds the sum R+R2 as formatted text and in words,
 * then twice prints the PVAT rows with the total and word lines beneath.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.FaktRtfy 
{
    public partial class GFAKTURARTF : QualaTro.Algor.ReportBase 
    {
public void A40   ()
{
    if( j==0 ) {
        R2= DTVRead( "PVAT","__", 2 ); 
        format2= Format( R+R2, maska )+" "+DF["zloty"];
        // Code Z uses Slownie; any other code uses SlownieW with the symbw_w label and a "/100"
        // suffix.
        if( c_zwal=="Z" ) 
        slownie2= Slownie( R+R2, c_lang );
            else
        slownie2= SlownieW( R+R2, DF["symbw_w"], "/100", c_lang );
        tp40= Tabl(-1,-1,-1,-1,-1,2);
    }

    LineMove(-1,"a12");
    DruP("a12" );

    LineMove(1,1);

    for(int i=0; i<2; i++) {
    
    AutoMin(i);

    DTVDru("PVAT","a13","tp40");
    y= GetPosY()- DF["margines_gora"];
    y= y+5;
    yMaxDraw= 5;

    Draw("STR", "Należność ogółem ",  "Verdana", 10,1,0,0,0,  x_left, y, 0);
    Draw("STR", format2,              "Verdana", 11,1,0,0,0,  x_left+ xDraw, y, 0);
    // The words line sits yMaxDraw, here 5, below the total line.
    y = y + yMaxDraw;

    Draw("STR", DF["slownie"],          "Verdana", 8,0,0,0,0,  x_left, y, 0);
    Draw("STR", slownie2,               "Verdana", 8,0,0,0,0,  x_left+ xDraw, y, 0);
    y= y+ yDraw+ 2;

    LineMove(1,yMaxDraw);

    }
}
    }
}
