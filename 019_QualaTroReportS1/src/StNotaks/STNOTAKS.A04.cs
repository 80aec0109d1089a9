/*
 * Sets an entry's description, date and document number from the row tt, then calls RunAlgor;
 * tt[6] selects both the number format and the RunAlgor argument.
 */
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Report.S1.StNotaks
{
    public partial class STNOTAKS : ReportBase
    {
        public void A04()
        {
            opis = "Amortyzacja";

            // The first match wins: with idf "ZUP", codes N and W get group-based text ahead of
            // the general cases, and an unmatched code keeps "Amortyzacja".
            if ("ZUP" == idf && tt[7] == "N")
                opis = "Niskocenne - grupa " + ToString(tt[10]);
            else
                if ("ZUP" == idf && tt[7] == "W")
                opis = "Wysokocenne - grupa " + ToString(tt[10]);
            else
                if (tt[7] == "S")
                opis = "Amortyzacja - środki trwałe";
            else
                if (tt[7] == "N")
                opis = "Amortyzacja - wart. niemat. i prawne";
            else
                if (tt[7] == "W")
                opis = "Amortyzacja - wyposażenie";
            else
                if (tt[7] == "P")
                opis = "Podatek";


            d_data = data;

            if (tt[34] == "1")
                nr_f = tt[7];
            else
                if (tt[6] == true)
                nr_f = tt[29] + "/" + ToString(tt[30]) + "/" + ToString(tt[25]);
            else
            {
                // This branch builds the number from tt[26] instead of tt[30] and rebuilds opis
                // from tt[7] and tt[5], discarding the description chosen above.
                nr_f = tt[29] + "/" + ToString(tt[26]) + "/" + ToString(tt[25]);
                opisd = tt[5];
                opis = tt[7] + " - " + tt[5];
            }

            RunAlgor(tt[6] ? -1 : 10);
        }

    }
}
