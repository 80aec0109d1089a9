/*
 * Prints one employee row of a monthly work-time report, flagging when t[10] differs from t[11],
 * and, when analit is set, first prints that employee's per-day entries read from the database.
 * The fields lp, blad, wyk and t2 are shared with the rest of the class, so each call advances the
 * numbering and adds t to the running totals.
 */
namespace QualaTro.Report.H1.HrKartyPracy
{
    public partial class KARTYPRAC : QualaTro.Algor.ReportBase
    {
        public void A01()
        {
            // lp numbers only the p02 rows, so it advances once per call even when detail lines
            // are printed.
            lp = lp + 1;
            // Example: t[10]=160 and t[11]=168 give blad "Niezgodność godzin z nominałem 168" and
            // wyk "!!!"; equal values clear both so no flag carries over from the previous call.
            if (t[10] != t[11])
            {
                blad = "Niezgodność godzin z nominałem " + t[11];
                wyk = "!!!";
            }
            else
            {
                blad = "";
                wyk = "";
            }
            if (analit)
            {
                // PostgreSQL VELSAVIK gives 0 for Sunday through 6 for Saturday, so the date built from
                // year, month and day maps to a short weekday label.
                s3 = "\r\n            \t\tselect\r\n            \t\t\tdzien::text||' '||\r\n            \t\t\tcase when EXTRACT(DOW FROM (k.rok::text||'-'||mc::text||'-'||dzien::text)::date)=0 then 'nd'\r\n            \t    \t\t\twhen EXTRACT(DOW FROM (k.rok::text||'-'||mc::text||'-'||dzien::text)::date)=1 then 'pon'\r\n            \t\t\t     when EXTRACT(DOW FROM (k.rok::text||'-'||mc::text||'-'||dzien::text)::date)=2 then 'wt'\r\n            \t\t\t     when EXTRACT(DOW FROM (k.rok::text||'-'||mc::text||'-'||dzien::text)::date)=3 then 'śr'\r\n            \t\t\t     when EXTRACT(DOW FROM (k.rok::text||'-'||mc::text||'-'||dzien::text)::date)=4 then 'czw'\r\n            \t\t\t     when EXTRACT(DOW FROM (k.rok::text||'-'||mc::text||'-'||dzien::text)::date)=5 then 'pt'\r\n            \t\t\t     when EXTRACT(DOW FROM (k.rok::text||'-'||mc::text||'-'||dzien::text)::date)=6 then 'so'\r\n            \t\t     end ,\r\n            \t\t\tcase when k.id_sl_zlece >0 then z.konto else z.opis end,godziny,\r\n            \t\t\tcase when z.opis~*'URLOP' then godziny else 0 end as urlop,\r\n            \t\t\tcase when z.opis~*'POSTÓJ' then godziny else 0 end as post,\r\n            \t\t\tcase when z.opis~*'NADLICZBOWE' then godziny else 0 end as post,\r\n            \t\t\tcoalesce(nadgodziny,0)\r\n            \t\tfrom ka_koszty_zwse k\r\n            \t\tleft join  kadry.kartypracyzlec z on z.id=k.id_sl_zlece\r\n            \t\tWHERE k.rok=:_roki and k.mc=:_mies and id_ka_umowy=:_id\r\n            \t\torder by dzien\r\n            \t\t";
                if (WarSelekt2 != "")
                {
                    // WarSelekt2 is joined to the existing condition with AND, so it can only
                    // narrow the rows.
                    s3 = Replace(s3, "WHERE", "WHERE " + WarSelekt2 + " AND ");
                }
                SqlSetCommand(s3);
                SqlAddParameterT<short>("_roki", rokKala);
                SqlAddParameterT<short>("_mies", mcKala);
                SqlAddParameterT<long>("_id", t[12]);
                SqlOpenQuery(2, null);
                dynamic res;
                while (SqlRead(2, out res))
                {
                    // res[1] (account or description) is printed before res[0] (day and weekday),
                    // then the remaining hour columns in query order.
                    DruP("p04", "", t[0], res[1], res[0], res[2], res[3], res[4], res[5], res[6], "", "", "", "", "");
                }
            }
            // Printed after the detail lines, so each employee's days appear above that employee's
            // row.
            DruP("p02", lp, t[0], t[1], t[2], t[10], t[3], t[4], t[5], t[6], t[7], t[8], t[9], wyk, blad);
            t2 = TablSum(t2, t);
        }
    }
}
