/*
 * Reads the sale id from the SR01 panel, fetches six totals for it from mg.faktura_sumy, and draws
 * them on that panel as two columns of three formatted numbers.
 */
using System.Windows.Forms;


namespace QualaTro.Algor.M1.LorriNix
{
    public  partial class SR01: AlgorBase
    {
        public void A41()
        {
            font2 = Tabl("Verdana", 9, 0);
            color2 = "0;0;0";
            maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";
            Tfak = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
            TfakW = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);

            // An empty id falls back to 0, so the query still gets a parameter value.
            Tid = ReadFieldPanel("SR01", "id");
            if (IsEmpty(Tid[0]))
            { Tid = Tabl(0); }


            // The function's array result is split into six columns, so one row holds every total.
            SqlSetCommand(" select x[1], x[2], x[3], x[4], x[5], x[6] from ( select mg.faktura_sumy(:id_sprz) as x ) x  ");
            SqlAddParameter("id_sprz", Tid[0]);


            SqlOpenQuery();
            TFakturaSumy = ReadSelect();


            // Columns one to three go to Tfak and four to six to TfakW, each into slots 6, 7 and
            // 8.
            Tfak[6] = TFakturaSumy[0];
            Tfak[7] = TFakturaSumy[1];
            Tfak[8] = TFakturaSumy[2];
            TfakW[6] = TFakturaSumy[3];
            TfakW[7] = TFakturaSumy[4];
            TfakW[8] = TFakturaSumy[5];
            // Rows sit at y 110, 135 and 160, 25 apart.
            DrawStringPanel("SR01", Format(Tfak[6], maska2), "font2", color2, 900, 110, 1, 0);
            DrawStringPanel("SR01", Format(Tfak[7], maska2), "font2", color2, 900, 135, 1, 0);
            DrawStringPanel("SR01", Format(Tfak[8], maska2), "font2", color2, 900, 160, 1, 0);


            // The same rows at x 1020 put each TfakW value beside its Tfak counterpart.
            DrawStringPanel("SR01", Format(TfakW[6], maska2), "font2", color2, 1020, 110, 1, 0);
            DrawStringPanel("SR01", Format(TfakW[7], maska2), "font2", color2, 1020, 135, 1, 0);
            DrawStringPanel("SR01", Format(TfakW[8], maska2), "font2", color2, 1020, 160, 1, 0);
        }
    }
}
