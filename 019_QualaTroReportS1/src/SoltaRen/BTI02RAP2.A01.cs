/*
 * Prints one report row from t and keeps the running page and sheet position ranges and the total
 * of t[8]. When ns is set, it loads header data into Dane and group data into TGr, then starts a
 * new page. When the row counter p1 reaches the limit p2, it prints page and sheet subtotal lines
 * and breaks the page.
 */
using System.Data.SqlClient;
using System.Drawing.Printing;
using Microsoft.VisualBasic;
using QualaTro.Algor;

#pragma warning disable 109
#pragma warning disable 219
namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTI02RAP2 : ReportBase
    {
        public void A01()
        {
            lpp = lpp + 1; p3 = p3 + 1;
            // Only the first call, when p3 reaches 1, sets the start of the sheet and page ranges
            // to t[0].
            if (p3 == 1)
            {
                lpa0 = t[0];
                lps0 = t[0];
                _nrstrony = _nrstrony + 1;
            }
            if (ns)
            {
                // ns is cleared below, so these two lookups by t[10] and t[11] run once each time
                // it is set.
                s4 = Replace(s2, "<WHERE>", " a.id=:id");
                SqlSetCommand((s4));
                SqlAddParameterT<long>("id", t[10]);
                SqlOpenQuery(0, null);
                Dane = (object[])ReadSelect(0);
                s4 = Replace(s1, "<WHERE>", " grp.id=:idg");
                SqlSetCommand((s4));
                SqlAddParameterT<long>("idg", t[11]);
                SqlOpenQuery(0, null);
                TGr = (object[])ReadSelect(0);
                NowaStrona();
                PartAdd(true); ns = false;
                lps0 = t[0];
            }
            p1 = p1 + 1;
            if (p1 == p2)
            {
                DruP("p04", "", "Razem strona nr " + ToString(_nrstrony) + " od poz. " + ToString(lps0) + " do poz. " + ToString(lps1), "", "", "", "", "", "");
                // Dane[7] is the value loaded by the ns branch.
                DruP("p04", "", "Razem arkusz nr " + Dane[7] + " od poz. " + ToString(lpa0) + " do poz. " + ToString(lpa1), "", "", "", "", "", "");
                NowaStrona();
                // Each later page holds 35 rows; for example, if p2 was 35, the next break comes
                // at 70.
                p2 = p2 + 35;
                lps0 = t[0];
                _nrstrony = _nrstrony + 1;
            }
            DruP("p03", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[12]);
            // lpa1 and lps1 track the last printed position, which is the end of the ranges in the
            // subtotal lines.
            suma = suma + t[8];
            lpa1 = t[0];
            lps1 = t[0];
            lporz_max = t[0];
        }
    }
}
