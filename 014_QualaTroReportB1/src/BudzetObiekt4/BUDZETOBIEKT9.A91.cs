/*
 * Draws a page header from TFirma with a page-number field and the title, then prints labelled
 * order details from t0 and three rows of column headings.
 */
namespace QualaTro.Report.B1.BudzetObiekt4 
{
    public partial class BUDZETOBIEKT9: QualaTro.Algor.ReportBase
    {
        public void A91()
        {
            Draw("STR", TFirma[0],  "Verdana", 10, 1, 0,0,0,5,5,0);
            Draw("STR",  TFirma[1],  "Verdana", 10, 1, 0,0,0,5,9,0);
            Draw("STR", TFirma[2],  "Verdana", 10  ,0,0,0,0,5,13,0);
            Draw("STR", TFirma[3],  "Verdana", 10  , 0,0,0,0,5,17,0);
            // skraj1 is zeroed here, so the title below starts at x 80+0 = 80.
            skraj1=0;
            skraj2=0;
            Draw("STR", TFirma[6],  "Verdana", 10  ,0,0,0,0,200,5,0,1);
            Draw("STR", TFirma[7],  "Verdana", 10 ,0,0,0,0,200,10,0,1);
            Draw("NRS", "Strona + | Strona +/ *",  "Verdana", 10 ,0,0,0,0,200,14,0,1);
            Draw("STR","RAPORT Z WYKONANIA ZLECENIA ", "Verdana",13,1,0,0,0,80+skraj1,20,0);

            LineMove(1,26);
            // Each p01 row pairs a label with a value taken from t0.
            DruP("p01","Zlecenie",t0[3],"","","");
            DruP("p01","Konto księgowe",t0[13]+@" "+t0[14],"","","");
            DruP("p01","Kierownik",t0[17],"","","");
            // The period is two converted t0 values joined by " - ".
            DruP("p01","Termin realizacji", ToString(t0[18]) + " - " + ToString(t0[19]),"","","");
            DruP("p01","","","","");
            DruP("p21","Wyszczególnienie","Plan","Wykonanie  ","Roboty w toku","Stan aktualny");
            // The second heading row puts the mca value under the work-in-progress column.
            DruP("p22","                ","    ","narastające","m-c "+mca,"             ");
            DruP("p23","                ","    ","Księgowość ","             ","             ");
        }
    }
}
