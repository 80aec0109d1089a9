/*
 * Lays out a Polish notice that an employment contract will not be extended. It draws fixed
 * labels, dotted fill-in lines and bold values taken from the t array at fixed x positions. The
 * vertical cursor p advances in fixed steps, and before each block linie is set and A19 is called.
 * Each value sits on its label's row, while the dotted line under it is drawn one unit lower, at
 * p+1.
 */
namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class POWYGAS : QualaTro.Algor.ReportBase
    {
        public void A01()
        {

            // A new page is started only when lp is positive, so a notice with lp of zero goes on
            // the current page.
            if (lp > 0)
            { NowaStrona(); }
            Draw("STR",t[8],"Verdana",9,1,0,0,0,5,25,0);
            // p is reset to 35 here, so the layout below does not depend on any earlier cursor
            // position.
            p = 35;
            linie = 5;
            A19();
            Draw("STR","    Pan(i)","Courier New",10,0,0,0,0,80,p,0);
            Draw("STR","............................................","Courier New",10,0,0,0,0,105,p+1,0,0,1);
            Draw("STR",t[1]+" "+t[2],"Courier New",10,1,0,0,0,110,p,0);
            p=p+5;
            Draw("STR","Stanowisko","Courier New",10,0,0,0,0,80,p,0);
            Draw("STR","............................................","Courier New",10,0,0,0,0,105,p+1,0,0,1);
            Draw("STR",t[3],"Courier New",10,1,0,0,0,110,p,0);
            p=p+5;
            Draw("STR","     Dział","Courier New",10,0,0,0,0,80,p,0);
            Draw("STR","............................................","Courier New",10,0,0,0,0,105,p+1,0,0,1);
            // For the firm id ZUP the department value comes from t[9] instead of t[4].
            if(idfirm=="ZUP")
                Draw("STR",t[9],"Courier New",10,1,0,0,0,110,p,0);
            else
			    Draw("STR",t[4],"Courier New",10,1,0,0,0,110,p,0);

            linie = 4;
            A19();
            Draw("STR","Zawiadamiam, że nie przedłużam z Panem(nią) umowy o pracę zawartej w dniu","Courier New",10,0,0,0,0,15,p,0);
            Draw("STR","                                                                          ..........","Courier New",10,0,0,0,0,15,p+1,0,0,1);
            // The contract date is drawn at x 180 so that it lands over the trailing dots of the
            // row above.
            Draw("STR",Format(t[5],"dd.MM.yyyy"),"Courier New",10,1,0,0,0,180,p,0);
            p=p+5;
            // When t[7] is empty, only the 'na' label and one blank field are drawn; otherwise a
            // 'do dnia' field is added. In both cases t[6] and t[7] are drawn afterwards.
            if(IsEmpty(t[7]))
            {
                Draw("STR","na","Courier New",10,0,0,0,0,10,p,0);
                Draw("STR","   ............................","Courier New",10,0,0,0,0,10,p+1,0,0,1);
            }
            else
            {
                Draw("STR","na                              do dnia","Courier New",10,0,0,0,0,10,p,0);
                Draw("STR","   ............................         .............","Courier New",10,0,0,0,0,10,p+1,0,0,1);
            }            
            Draw("STR",t[6],"Courier New",10,1,0,0,0,20,p,0);
            Draw("STR",Format(t[7],"dd.MM.yyyy"),"Courier New",10,1,0,0,0,100,p,0);

            linie = 3;
            A19();
            Draw("STR","Podstawa prawna:","Courier New",10,4,0,0,0,10,p,0);
            p = p+5;
            Draw("STR","Art. 30 § 1 pkt. 4 Kodeksu Pracy.","Courier New",10,1,0,0,0,10,p,0);
            linie = 3;
            A19();
            Draw("STR","W związku z powyższym powinien Pan(i) przekazać stanowisko pracy oraz uregulować","Courier New",10,0,0,0,0,15,p,0);
            p = p+5;
            Draw("STR","wszelkie zobowiązania wobec Zakładu Pracy.","Courier New",10,0,0,0,0,10,p,0);
            linie = 8;
            A19();
            Draw("STR","................................                       ............................ ","Courier New",10,0,0,0,0,13,p,0);            
            p = p+5;
            // The signature captions use a 9-point font, and p advances by 4 instead of 5 between
            // their two rows.
            Draw("STR","potwierdzenie odbioru pracownika                                 podpis pracodawcy lub   ","Courier New",9,2,0,0,0,15,p,0);

            p = p+4;
            Draw("STR","data i podpis                                              osoby upoważnionej      ","Courier New",9,2,0,0,0,30,p,0);
        }
    }
}
