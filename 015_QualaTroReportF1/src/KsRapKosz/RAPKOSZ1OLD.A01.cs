/*
 * Builds one output row from the current record t and prints it. Leading fields depend on the Def
 * flags, then values split from t[5] are picked by the column numbers in TKol, and t[4] selects
 * the print template.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsRapKosz
{
    public partial class RAPKOSZ1OLD : ReportBase
    {
        public void A01()
        {
            // A20 runs before the row is built, and only when both Def[9] and t[7] are set.
            druk_zlec = (Def[9] && t[7]) ? true : false;
            if (druk_zlec)
                A20();

            TWart = SplitToTabl(ReplaceA(t[5]), c);
            TW = Tabl();

            if (Def[8])
                TW = TablAdd(TW, t[0], t[1], "");
            else
                TW = TablAdd(TW, t[1], "");

            if (b_opis2)
                TW = TablAdd(TW, t[10]);

            foreach (object id in TKol)
            {
                k = ToInt(id) - 1;
                // TKol entries are 1-based, so id 1 picks TWart[0]; ids outside 1 to 12 are
                // skipped.
                if (k >= 0 && k <= 11)
                    TW = TablAdd(TW, TWart[k]);
            } // foreach

            // Values 1 to 4 pick p02 to p05; any other value prints with p01.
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
            } //switch
        } //A01
    } //class
} //using
