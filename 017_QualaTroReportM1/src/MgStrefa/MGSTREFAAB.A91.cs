/*
 * Draws the header block of a report page: four company lines, a two-line title, the reporting
 * period, an attachment number, two more company lines and a page counter, then moves the line
 * position down. The period and attachment number come from the start (amc, arok) and end (bmc,
 * brok) month and year, and the selection summary is printed at most once per setting of selekcja.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa
{
  public partial class MGSTREFAAB :ReportBase
  {
    public void A91()
    {
      Draw("STR",TFirma[0],"Verdana",10,0,0,0,0,5,10,0);
      Draw("STR",TFirma[1],"Verdana",10,0,0,0,0,5,14,0);
      Draw("STR",TFirma[2],"Verdana",10,0,0,0,0,5,18,0);
      Draw("STR",TFirma[3],"Verdana",10,0,0,0,0,5,22,0);
      Draw("STR","Zestawienie abonamentów postojowych wystawionych na podstawie pkt. 3.1, 3.2, 3.3","Verdana",11,1,0,0,0,15,30,0);
      Draw("STR","Uchwały Nr XXXII/268/03 Rady Miasta Krakowa z dnia 26 listopada 2003 r. ","Verdana",11,1,0,0,0,25,35,0);
      // The period is one month when start and end match, otherwise a range; both else branches
      // draw the same range.
      if(arok==brok) 
       if(amc==bmc) Draw("STR",MiesiacRok(amc,arok),"Verdana",11,1,0,0,0,90,40,0);
       else Draw("STR",MiesiacRok(amc,arok) + " - " + MiesiacRok(bmc,brok),"Verdana",11,1,0,0,0,70,40,0);
      else Draw("STR",MiesiacRok(amc,arok) + " - " + MiesiacRok(bmc,brok),"Verdana",11,1,0,0,0,70,40,0);
      // No attachment number is drawn when the range spans years.
      if(arok==brok)
      {
        if(amc==bmc)
        {
          // For example, arok 2009 and amc 7 give "200907", which is below 201001, so the older
          // number is chosen.
          rok_mc=ToString(arok) + ToString(PadLeft(amc,2,"0"));
          if(ToInt(rok_mc)<201001) nr_m="15";
          else nr_m=10;
          Draw("STR","Załącznik nr " +  nr_m,"Verdana",12,0,0,0,0,180,5,0);
        }
        else
        {
          rok_mc=ToString(arok) + ToString(PadLeft(amc,2,"0"));
          if(ToInt(rok_mc)<201001) nr_n="28";
          else nr_n=20;
          Draw("STR","Załącznik nr " +  nr_n,"Verdana",12,0,0,0,0,170,5,0);
        }
      }
      Draw("STR",TFirma[6],"Verdana",10,0,0,0,0,170,10,0);
      Draw("STR",TFirma[7],"Verdana",10,0,0,0,0,210,15,0);
      Draw("NRS", "Strona + | Strona +/ *","Verdana",10,0,0,0,0,185,20,0);
      LineMove(1,35);
      // Clearing the flag keeps DruSel from running on later headers until selekcja is set again.
      if(selekcja) {DruSel();selekcja=false;}
    }
  }
}
