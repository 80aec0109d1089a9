/*
 * Prints the NADRUK rows whose column 2 equals abcNADRUK: for each one it picks a row layout from
 * column 6, applies that row's margin and Arial font size, then prints it.
 */
using System.Windows.Forms;
using System.Drawing.Text;         // bitte mit einbinden!
using System.Drawing.Imaging;      // bitte mit einbinden!
using System.Drawing.Printing;     // bitte mit einbinden!

using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaSql
{
    public partial class GFAKTURASQL : ReportBase
    {
        public void A71()
        {
            // Number of matching rows; zero skips all output, including the spacing moves.
            ilREK = DTVCount("NADRUK", 2, "==", abcNADRUK);
            if (ilREK > 0)
            {
                LineMove(1, 1);
                if (abcNADRUK == "C")
                {
                    LineMove(2, "p11");
                }

                //'** Artikel
                #region artiklen
                for (int i = 1; i <= ilREK; i++)
                {
                    // Key of the i-th matching row, counting from 1.
                    keyVn = DTVReadKeyV("NADRUK", i, 2, "==", abcNADRUK);
                    marg = DTVRead("NADRUK", keyVn, 3); //Brandneu
                    size = DTVRead("NADRUK", keyVn, 4); //Brandneu
                    cia = DTVRead("NADRUK", keyVn, 6); //Brandneu
                    t01 = "t" + Substring(cia, 4, 2);  //Brandneu
                    // An empty column 6 yields 0, which forces the fallback below.
                    i_lin = IsEmpty(cia)
                        ? (dynamic)0
                        : ToInt(Substring(cia, 4, 2));
                    // Only layouts t01 to t10 are used; for example, "12" in column 6 gives t12,
                    // which is replaced by t01.
                    if (i_lin < 1 || i_lin > 10)
                    {
                        t01 = "t01";
                    }
                    FormatRow(t01, 0, 0, marg, 0, 0);
                    FontColumn(t01, 0, "Arial", size, 0);
                    tn = (dynamic)Tabl(5);
                    DTVDru("NADRUK", t01, "tn", 1, "==", keyVn);
                }
                #endregion
                // Closing spacing, reached only when rows were printed.
                LineMove(1, 1);
            }
        }
    }
}
