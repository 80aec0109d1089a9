/*
 * Builds one output row for a report line and prints it. A01 takes the value array from t[5],
 * starts a fresh row in TW, adds leading text cells chosen by flags, then one cell per entry of
 * TKol, and passes the finished row to DruT.
 */
namespace QualaTro.Report.F1.KsRapKoszNadr
{
    using QualaTro.Algor;
    public partial class RAPKOSZNADR : ReportBase
    {
        public void A01() 
        {

            // ---------------------------------------------
            // kalkulacja danych formatki
            // ---------------------------------------------
            TWart = t[5];
            TW = Tabl();
            {
                // When Def[8] is set, the row opens with t[0], t[1] and an empty cell; otherwise
                // it opens with t[1] and an empty cell.
                if (Def[8])
                {
                    TW = TablAdd(TW, t[0], t[1], "");
                }
                else
                {
                    TW = TablAdd(TW, t[1], "");
                }
            }
            if (b_opis2) 
            {
				TW = TablAdd(TW, t[10]);
            }
            foreach (var w in TKol) 
            {
                // TKol holds 1-based column numbers, so "3" gives k = 2 and adds TWart[2]. Numbers
                // 13 and 14 add t[11] and t[12], and any other number adds no cell.
                k = ToInt(w) - 1;
                if (k >= 0 && ((k <= 11)))
                {
                    TW = TablAdd(TW, TWart[k]); 
                }
                if (k == 12) 
                {
                    TW = TablAdd(TW, t[11]);
                }
                if (k == 13)
                {
                    TW = TablAdd(TW, t[12]);
                }
            }
            // A t[4] value of 1 to 4 prints with p02 to p05, and any other value falls back to
            // p01.
            switch ((int)t[4])
            {
                case 1:
                    DruT("p02", TW);
                    break;
                case 2:
                    DruT("p03", TW);
                    break;
                case 3:
                    DruT("p04", TW);
                    break;
                case 4:
                    DruT("p05", TW);
                    break;
                default:
                    DruT("p01", TW);
                    break;
            }

        }



    }

}
