/*
 * Sets up the BTR01DDRU report: A00 resets fields, picks the source of T, runs algorithm 90 and
 * header 94, then calls SqlSorti with new TOrder and TKumul tables.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTR01DDRU : ReportBase
    {
        public void A92()
        {
            p14 = 1;
        }

        public void A00()
        {
            //Metoda uruchamiana w celu zaincjowania zmiennych
            idf = IdFirm();
            flagaa94 = false;
            format = "### ### ### ##0.00;-### ### ### ##0.00; 0.00";
            maska = "### ### ### ##0.00;-### ### ### ##0.00; 0.00";
            o = 0;
            p1 = 1;
            dy = 0;
            nowas = false;

            grid = Coalesce(grid, "grid");

            // If grid is null, Coalesce sets it to "grid", so T comes from the id field unless
            // another grid value was set.
            if (grid == "grid")
            {
                T = ReadField("id");
            }
            else
            {
                T = Tabl(0);
            }

            raport = "BTR01DDRU";
            RunAlgor(raport, 90);
            // TDane starts as a table of ten empty strings.
            TDane = Tabl("", "", "", "", "", "", "", "", "", "");
            Header(raport, 94);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("TD", TOrder, TKumul);
        }

    }
}
