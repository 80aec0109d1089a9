/*
 * Classifies one row held in tt and passes its values to DTVAdd, which is called two or three
 * times per row. For the firm/group pairs PEC with tt[2] "9", ZUP with "8" and ZUP with "0", it
 * first picks a subgroup label into naz and adds a "UTD" entry. Every row then also gets a "UT"
 * entry keyed by tt[2] and a "UTA" entry labelled "Razem".
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Report.S1.StWydruki1
{
    public partial class STZESTAWIENIEOBR : ReportBase
    {
        #region STZESTAWIENIEOBR
       /// <summary>
       /// Reads tt and idfirm as set by the caller, so tt must hold at least 17 elements before
       /// this runs.
       /// </summary>
       public void A20()
       {
            // For PEC, the subgroup comes from tt[15]. For ZUP, it comes from tt[16].
            if (tt[2] == "9" && idfirm == "PEC")
            {
                if (tt[15] == "10")
                {
                    naz = "Koszty zakończonych prac rozwojowych 10";

                }
                else if (tt[15] == "30")
                {
                    naz = "Inne wartości niematerialne 30";

                }
                else if (tt[15] == "31")
                {
                    naz = "Oprogramowanie 31";

                }
                else if (tt[15] == "32")
                {
                    naz = "Licencje 32";

                }
                else if (tt[15] == "40")
                {
                    naz = "Przydział uprawnień do emisji CO2 40";

                }
                // Every call in this method passes tt[3], tt[2] and tt[4] through tt[9] in the
                // same order. Only the first two arguments differ.
                DTVAdd("UTD",
                    naz,
                    tt[3],
                    tt[2],
                    tt[4],
                    tt[5],
                    tt[6],
                    tt[7],
                    tt[8],
                    tt[9]);
            }
            else if (tt[2] == "8" && idfirm == "ZUP")
            {
                // Only code "808" counts as low-value. Any other tt[16], including empty, falls to
                // the high-value label.
                if (tt[16] == "808")
                {
                    naz = "Niskocenne 808";

                }
                else
                {
                    naz = "Wysokocenne 8";

                }
                DTVAdd("UTD",
                    naz,
                    tt[3],
                    tt[2],
                    tt[4],
                    tt[5],
                    tt[6],
                    tt[7],
                    tt[8],
                    tt[9]);

            }
            else if (tt[2] == "0" && idfirm == "ZUP")
            {
                // Only code "0" selects the land label. Anything else is labelled "WNiP 00".
                if (tt[16] == "0")
                {
                    naz = "Grunty 0";

                }
                else
                {
                    naz = "WNiP 00";

                }
                DTVAdd("UTD",
                    naz,
                    tt[3],
                    tt[2],
                    tt[4],
                    tt[5],
                    tt[6],
                    tt[7],
                    tt[8],
                    tt[9]);
            }
            // Runs for every row, whether or not a "UTD" entry was added. The label here is the
            // raw group code tt[2].
            DTVAdd("UT",
                    tt[2],
                    tt[3],
                    tt[2],
                    tt[4],
                    tt[5],
                    tt[6],
                    tt[7],
                    tt[8],
                    tt[9]);
            // Uses the fixed label "Razem" for every row.
            DTVAdd("UTA",
                    "Razem",
                    tt[3],
                    tt[2],
                    tt[4],
                    tt[5],
                    tt[6],
                    tt[7],
                    tt[8],
                    tt[9]);
        }
        #endregion
    }
}
