/*
 * Converts the eight time entries in Traz1 to decimal hours, then emits one record per nonzero
 * entry, plus a combined one for entries 1 and 2. Each record is passed to A37 through shared
 * fields: licz is incremented, and f gets a fixed code, j a whole-minute count and k a text value.
 * Records are emitted in code order, not index order.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class PKPGODZPR : ReportBase
    {
        public void A35()
        {
            // gr, Tdni1 and Traz1 take rows 0, 3 and 4 of t1, and the hour conversion below writes
            // back into Traz1.
            gr = t1[0];
            Tdni1 = t1[3];
            Traz1 = t1[4];

            // Each entry is rebuilt as decimal hours, so 2 h 15 m becomes 2.25.
            Traz1[0] = ToDecimal(ToString(SpanToX(Traz1[0], "h"))) + ToDecimal(ToString(SpanToX(Traz1[0], "m"))) / 60m;
            Traz1[1] = ToDecimal(ToString(SpanToX(Traz1[1], "h"))) + ToDecimal(ToString(SpanToX(Traz1[1], "m"))) / 60m;
            Traz1[2] = ToDecimal(ToString(SpanToX(Traz1[2], "h"))) + ToDecimal(ToString(SpanToX(Traz1[2], "m"))) / 60m;
            Traz1[3] = ToDecimal(ToString(SpanToX(Traz1[3], "h"))) + ToDecimal(ToString(SpanToX(Traz1[3], "m"))) / 60m;
            Traz1[4] = ToDecimal(ToString(SpanToX(Traz1[4], "h"))) + ToDecimal(ToString(SpanToX(Traz1[4], "m"))) / 60m;
            Traz1[5] = ToDecimal(ToString(SpanToX(Traz1[5], "h"))) + ToDecimal(ToString(SpanToX(Traz1[5], "m"))) / 60m;
            Traz1[6] = ToDecimal(ToString(SpanToX(Traz1[6], "h"))) + ToDecimal(ToString(SpanToX(Traz1[6], "m"))) / 60m;
            Traz1[7] = ToDecimal(ToString(SpanToX(Traz1[7], "h"))) + ToDecimal(ToString(SpanToX(Traz1[7], "m"))) / 60m;

            // Entry 0 only decides whether this record is emitted; its minute count comes from
            // entry 6.
            if (Traz1[0] != 0m)
            {
                licz = licz + 1;
                f = " 102";
                // Hours go back to whole minutes: 2.25 h times 60 is 135, and 0.3333 h gives
                // 19.998, which rounds to 20.
                j = ToInt(Round(Traz1[6] * 60, 0));
                k = "";

                A37();
            }

            if (Traz1[1] != 0m || Traz1[2] != 0m)
            {
                licz = licz + 1;
                f = " 002";
                // Each entry is rounded before the sum, so 1.5 h and 0.25 h give 90 + 15 = 105.
                j = ToInt(Round(Traz1[1] * 60, 0)) + ToInt(Round(Traz1[2] * 60, 0));
                k = "";

                A37();
            }

            // A nonzero entry 1 or 2 thus yields both the combined record above and its own
            // record.
            if (Traz1[1] != 0m)
            {
                licz = licz + 1;
                f = " 236";
                j = ToInt(Round(Traz1[1] * 60, 0));
                k = "";

                A37();
            }

            if (Traz1[2] != 0m)
            {
                licz = licz + 1;
                f = " 235";
                j = ToInt(Round(Traz1[2] * 60, 0));
                k = "";

                A37();
            }

            if (Traz1[3] != 0m)
            {
                licz = licz + 1;
                f = " 204";
                j = ToInt(Round(Traz1[3] * 60, 0));
                // Each branch sets k, so the previous record's value never carries over.
                k = " 20.00";

                A37();
            }

            if (Traz1[4] != 0m)
            {
                licz = licz + 1;
                f = " 105";
                j = ToInt(Round(Traz1[4] * 60, 0));
                k = "";

                A37();
            }

            if (Traz1[5] != 0m)
            {
                licz = licz + 1;
                f = " 234";
                j = ToInt(Round(Traz1[5] * 60, 0));
                k = " 20.00";

                A37();
            }

            if (Traz1[7] != 0m)
            {
                // licz is never reset here, so it keeps counting across calls.
                licz = licz + 1;
                f = " 004";
                j = ToInt(Round(Traz1[7] * 60, 0));
                k = " 20.00";

                A37();
            }
        }
    }
}
