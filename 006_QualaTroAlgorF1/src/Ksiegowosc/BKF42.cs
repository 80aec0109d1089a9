/*
 * Lets the user pick a ledger code and a date range in an input box, then runs a PostgreSQL
 * function on that range. A00 stops early if RMArchiw flags the month, if the user cancels, or if
 * either date falls outside the month given by rokKal and mcKal; otherwise it calls
 * modulf1.wpk_mpp_vat or modulf1.wpk_pzr, refreshes grid KR01 and shows the returned value.
 */
using System;
using System.Windows.Forms;

using QualaTro.Algor;

namespace QualaTro.Algor.F1.Ksiegowosc {
#pragma warning disable RCS1102 // Make class static.
#pragma warning disable RCS1139 // Add summary to documentation comment.
#pragma warning disable RCS1024
#pragma warning disable IDE0059
#pragma warning disable IDE0060
#pragma warning disable RCS1018
#pragma warning disable RCS1090
    public class BKF42 : AlgorBase {
        public void A00() {
            r = ToInt(rokKal);
            m = ToInt(mcKal);
            k = ToInt(ksiegi);
            // All further work happens only when RMArchiw returns false for F1 in this year and
            // month.
            TN = RMArchiw("F1", r, m);

            if (!TN) {
                data = ToString(rokKal) + "-" + ToString(mcKal) + "-01";
                select = " \n                            select sd as v, sd||' '||opis as k\n                            from sl_sd\n                            where rok = " + ToString(r);
                select += " and ksiegi = " + ToString(k);
                // In PostgreSQL ~ is a regex match, so '.RET' keeps codes with any one character
                // before RET, and the unioned null row sorts first because of nulls first.
                select += " and (sd ~'.RET' or sd ~'.WOD' or sd ~'.PRV' or sd ~'.VSP')\n                            union \n                            select null as v, null as k\n                            order by v nulls first\n                          ";

                // def and sel list one entry per control, in the same "|@|"-separated order as the
                // control types and labels.
                def = "" + ToString("") + "|@|" + data + "|@|" + data;
                sel = select + "|@|" + data + "|@|" + data;

                KmC = MyInputBox("ComboBox|@|DateTimePicker|@|DateTimePicker",
              "Wybierz co zaksięgować|@|Data początkowa|@|Data końcowa",
              def, sel);

                c = "|@|";
                if (KmC != "Cancel") {
                    // After the swap to «, TKmC[0] is the code, TKmC[1] the start date and TKmC[2]
                    // the end date.
                    KmC = Replace(KmC, c, "«");
                    TKmC = SplitToTabl(KmC, "«");
                }
                else {
                    ShowM("Import anulowany", "Księgowość");
                    return;
                }

                // Returns one boolean, true only when both dates lie in year _r and month _m.
                SqlSetCommand(" SELECT extract(year from :_data_od::date) = :_r and extract(year from :_data_do::date) = :_r and extract(month from :_data_od::date) = :_m and extract(month from :_data_do::date) = :_m ");
                SqlAddParameterT<DateTime>("_data_od", TKmC[1]);
                SqlAddParameterT<DateTime>("_data_do", TKmC[2]);
                SqlAddParameter("_r", rokKal);
                SqlAddParameter("_m", mcKal);

                SqlOpenQuery();
                MC = ReadSelect();

                if (!MC[0]) {
                    ShowM("Zakres dat spoza miesiąca obliczenowego", "Księgowość", 0, 2);
                    return;
                }
                else {
                    // Codes giving VSP here go to the function that takes only the date range; all
                    // others also pass the code.
                    x = Substring(TKmC[0], 1, 3);
                    if (x == "VSP") {
                        SqlSetCommand(" SELECT modulf1.wpk_mpp_vat( :_data_od :: date, :_data_do :: date) ");
                    }
                    else {
                        SqlSetCommand(" SELECT modulf1.wpk_pzr( :_sd ::text, :_data_od :: date, :_data_do :: date) ");
                    }
                    SqlAddParameterT<string>("_sd", TKmC[0]);
                    SqlAddParameterT<DateTime>("_data_od", TKmC[1]);
                    SqlAddParameterT<DateTime>("_data_do", TKmC[2]);
                    SqlOpenQuery();
                    KOM = ReadSelect();

                    // The grid is refreshed before the message from the first returned column is
                    // shown.
                    GridRefreshForm("Księgowość", "KR01");
                    ShowM(KOM[0], "Księgowość");
                }
            }
            else ShowM("W miesiącu archiwalnym nie można dopisywać", "Komunikat", 0, 2);
            return;
        }
    }
#pragma warning restore RCS1102 // Make class static.
#pragma warning restore RCS1139 // Add summary to documentation comment.
#pragma warning restore RCS1024
#pragma warning restore IDE0059
#pragma warning restore IDE0060
#pragma warning restore RCS1018
#pragma warning restore RCS1090
}
