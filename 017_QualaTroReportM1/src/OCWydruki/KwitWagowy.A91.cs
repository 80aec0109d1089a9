/*
 * Draws the top of a weigh ticket as stacked bands of rectangles and text, advancing the shared
 * vertical cursor y by each band's height before the next one.
 */
using System.Drawing.Drawing2D;
using System.Linq.Expressions;
using QualaTro.Algor;
using Microsoft.CSharp;

namespace QualaTro.Report.M1.OCWydruki
{
    public abstract partial class KwitWagowy : ReportBase
    {
        public void A91()
        {
            // Every Draw("REC") below uses this x and dx, so all bands share one left edge and
            // width.
            x = 7;
            dx = 195;
            Draw("REC",x,y,dx,1,0,0,0,1);
            y += 1;
            raport_strona = false;
            RunAlgor("NAGLOWEKDK",0);
            y = y + 20;
            Draw("REC",x,y,dx,1,0,0,0,1);
            y = y + 1;
            // The band height of 7 matches the later y+7. For example, with y at 30 the band spans
            // 30–37, the divider sits at 37 and the next band starts at 38.
            Draw("REC",x,y,dx,7,0,0,0,1);
            Draw("STR","Kwit wagowy","Verdana",10,0,0,0,0,10,y+1,0);
            Draw("STR",kwit,"Verdana",10,1,0,0,0,40,y+1,0);
            Draw("STR",Title,"Verdana",10,0,0,0,0,80,y+1,0);
            Draw("STR",TK[2]+"/"+TK[3],"Verdana",10,1,0,0,0,130,y+1,0,1);
            Draw("STR","Data","Verdana",10,0,0,0,0,170,y+1,0,1);
            Draw("STR",Format(TK[4],"dd.MM.yyyy"),"Verdana",10,0,0,0,0,200,y+1,0,1);
            y = y + 7;
            Draw("REC",x,y,dx,1,0,0,0,1);
            y = 1 + y;
            // The band is 12 tall so the two client lines at y+1 and y+6 fit inside it.
            Draw("REC",x,y,dx,12,0,0,0,1);
            Draw("STR","Klient","Verdana",10,0,0,0,0,10,y+1,0);
            Draw("STR",KONTR[0],"Verdana",10,0,0,0,0,30,y+1,0);
            Draw("STR",KONTR[1],"Verdana",10,0,0,0,0,30,y+6,0);
            y = 12+y;
            Draw("REC",x,y,dx,1,0,0,0,1);
            y = 1+y;
            Draw("REC",x,y,dx,7,0,0,0,1);
            Draw("STR","Kierowca","Verdana",10,0,0,0,0,10,y+1,0);
            Draw("STR",TK[5],"Verdana",10,0,0,0,0,40,y+1,0);
            Draw("STR","Nr rejestracyjny","Verdana",10,0,0,0,0,170,y+1,0,1);
            Draw("STR",TK[6],"Verdana",10,0,0,0,0,200,y+1,0,1);
            // After these steps y sits one unit below the last divider when LineMove runs.
            y = y+7;
            Draw("REC",x,y,dx,1,0,0,0,1);
            y = y+1;
            LineMove(1,56);
        }
    }
}
