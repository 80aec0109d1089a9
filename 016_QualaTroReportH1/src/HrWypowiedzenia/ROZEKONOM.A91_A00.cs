/*
 * Builds the termination-with-notice report. A00 defaults the date to today, resets lp, runs step
 * 90, passes step 91 to Header and sorts with tables 9 and 130. A91 draws NAGLOWEKKADR and a
 * centred title.
 */
namespace QualaTro.Report.H1.HrWypowiedzenia {
    using System.Linq.Expressions;
    
    using QualaTro.Algor;
    
    public partial class ROZEKONOM : ReportBase
    {
        #region --- A91 "WSTAWIENIE DO RAPORTU PIECZĘCI RAPORTU" ---
        public void A91()
        {
            // pieczec and tytul default to true when empty, so both parts print unless switched
            // off.
            if (IsEmpty(pieczec))
                pieczec=true;

            raport_wydruk = datap;

            // NAGLOWEKKADR gets 0 when pieczec is set, otherwise 1.
            if (pieczec)
            {
                RunAlgor("NAGLOWEKKADR", 0);
            }
            else
            {
                RunAlgor("NAGLOWEKKADR", 1);
            };

            if (IsEmpty(tytul))
                tytul=true;

            if (tytul)
            {
                opis="Rozwiązanie umowy o pracę za wypowiedzeniem";

                // Centres the title on x=105, e.g. a text 80 wide gives x=105-40=65.
                x=105d-ToInt(LengthText(opis,"Verdana",13,1)/2d);
                Draw("STR",opis,"Verdana",13,1,0,0,0,x,35,0);
            };
            LineMove(1,35);
        }
        #endregion A91, "WSTAWIENIE DO RAPORTU PIECZĘCI RAPORTU"

        #region --- A00 "Rozwiązanie umowy o pracę za wypowiedzeniem" ---
        public void A00()
        {
            // A91 copies datap into raport_wydruk, so an empty datap becomes today's date here.
            if (IsEmpty(datap))
                datap=DataNowD();

            lp=0;
            RunAlgor(raportShort,90);
            Header(raportShort,91);

            TOrder=Tabl(9);
            TKumul=Tabl(130);

            SqlSorti("t",TOrder,TKumul);
        }
        #endregion A00, "Rozwiązanie umowy o pracę za wypowiedzeniem"
    }
}
