/*
 * Reads an id and id_ks_waluta from the SR01POZZAL panel and fetches six totals from
 * mg.faktura_sumy. It draws them as two columns of three, then runs SR01POZZALPOZU in a mode set
 * by id_ks_waluta. A01 and A03 both delegate to A41.
 */
using System.Linq;

namespace QualaTro.Algor.M1.LorriNix
{
    public class SR01POZZAL: AlgorBase
    {
        public void A01()
        {
            A41();
        }

        public void A03()
        {
            A41();
        }

        public void A41()
        {

            font2 = Tabl("Verdana", 9, 0);
            color2 = "0;0;0";
            maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";

            Tfak = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);
            TfakW = Tabl("", "", 0, 0, 0, 0, 0, 0, 0);


            Tid = ReadFieldPanel("SR01POZZAL", "id", "id_ks_waluta");
            // With no id on the panel, both values fall back to 0, so the query still runs.
            if (IsEmpty(Tid[0])) { Tid = Tabl(0, 0); }

            SqlSetCommand(" select x[1], x[2], x[3], x[4], x[5], x[6] from ( select mg.faktura_sumy(:id_sprz) as x ) x  ");
            SqlAddParameter("id_sprz", Tid[0]);
            SqlOpenQuery();
            
            // The first three values fill Tfak slots 6–8 and the last three fill TfakW slots 6–8.
            TFakturaSumy = ReadSelect(0);
            Tfak[6] = TFakturaSumy[0];
            Tfak[7] = TFakturaSumy[1];
            Tfak[8] = TFakturaSumy[2];
            TfakW[6] = TFakturaSumy[3];
            TfakW[7] = TFakturaSumy[4];
            TfakW[8] = TFakturaSumy[5];

            // The columns land at x 240 and 360, and the rows at y 60, 85 and 110.
            x = -660;
            y = -50;

            DrawStringPanel("SR01POZZAL", Format(Tfak[6], maska2), "font2", color2, 900 + x, 110 + y, 1, 0);
            DrawStringPanel("SR01POZZAL", Format(Tfak[7], maska2), "font2", color2, 900 + x, 135 + y, 1, 0);
            DrawStringPanel("SR01POZZAL", Format(Tfak[8], maska2), "font2", color2, 900 + x, 160 + y, 1, 0);

            DrawStringPanel("SR01POZZAL", Format(TfakW[6], maska2), "font2", color2, 1020 + x, 110 + y, 1, 0);
            DrawStringPanel("SR01POZZAL", Format(TfakW[7], maska2), "font2", color2, 1020 + x, 135 + y, 1, 0);
            DrawStringPanel("SR01POZZAL", Format(TfakW[8], maska2), "font2", color2, 1020 + x, 160 + y, 1, 0);

            //  WALUTA ###################################################################################
            if (IsEmpty(Tid[1])) { Tid[1] = 0; }

            // Nonzero id_ks_waluta passes 1, otherwise 0; the grid refreshes either way.
            if (Tid[1] == 0)
            {
                RunAlgor("SR01POZZALPOZU", 0);
                GridRefresh("SR01POZZALPOZ");
            } else {
                RunAlgor("SR01POZZALPOZU", 1);
                GridRefresh("SR01POZZALPOZ");
            }
        }
    
    }
}
