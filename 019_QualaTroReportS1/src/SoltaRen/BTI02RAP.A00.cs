/*
 * Resets the report's counters, picks the current record id, runs algorithm steps 90 and 91 for
 * BTI02RAP, then builds the header and sorts.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen
{
    public partial class BTI02RAP : ReportBase
    {
        public void A00()
        {

            p1 = 0;
            p2 = 36;
            p3 = 0;
            ns = false;
            lpa0 = 0;
            lps0 = 0;
            lpa1 = 0;
            lps1 = 0;
            lpp = 0;
            _nrstrony = 0;
            ColumnHide("p07", "Uwagi", true);
            TID = ReadField("id");
            st = GridSelRow();
            // When GridSelRow returns an empty value, the first value read from the id field is
            // used instead.
            if (IsEmpty(st))
            {
                st = ToString(TID[0]);
            }

            PartAdd(true);
            raport = "BTI02RAP";
            RunAlgor(raport, 90);
            // The flag stays true only while step 91 runs and is cleared before the header is
            // built.
            selekcja = true;
            RunAlgor(raport, 91);
            selekcja = false;
            Header(raport, 91);
            TOrder = Tabl(6);
            TKumul = Tabl(20);
            SqlSorti("t", TOrder, TKumul);
        }
    }
}
