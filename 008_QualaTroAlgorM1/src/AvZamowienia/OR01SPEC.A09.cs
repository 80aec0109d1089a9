/*
 * Derives cena2 and cena2w from cena0 and cena0w by taking off the pr_marzy percentage, rounded to
 * two places, after recording whether the record is new and blanking :NOTICE2.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.AvZamowienia
{
    public partial class OR01SPEC : AlgorBase
    {
        public void A09()
        {
            r = IsNewRecord();
            SaveView(":NOTICE2", "");

            TGr = (object[])(ReadField2("cena0","pr_marzy","cena2"));
            if (TGr[1] != 0M)
            {
                // For example, cena0 100 and pr_marzy 20 give 100 - 2000/100 = 80.00.
                c = Round((TGr[0] - ((TGr[0] * TGr[1]) / 100M)), 2);
                SaveField("cena2", c);
            }
            else
            {
                SaveField("cena2", TGr[0]);
            }
            



            // The same rule applies to the w prices, using the same pr_marzy.
            TGr = (object[])(ReadField2("cena0w", "pr_marzy", "cena2w"));
            if (TGr[1] != 0M)
            {
                c = Round((TGr[0] - ((TGr[0] * TGr[1]) / 100M)), 2);
                SaveField("cena2w", c);
            }
            else
            {
                SaveField("cena2w", TGr[0]);
            }


        }
    }
}
