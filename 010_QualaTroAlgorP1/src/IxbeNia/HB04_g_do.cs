/*
 * Fills the hours and overtime fields of a record from its start and end times, using field and
 * SQL helpers inherited from AlgorBase. A02 only checks both times, A03 takes hours and overtime
 * from a database function keyed by contract and date, and A033 works them out locally with an
 * eight-hour cap.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HB04_g_do : AlgorBase
    {
        public void A02()
        {
            // Only clears result when a non-empty time fails validation; it never sets result to
            // true, and empty times pass.
            TG = ReadFieldToString("g_od", "g_do");
            // czas od godziny
            g1 = ToString(TG[0]);
            // czas do godziny
            g2 = ToString(TG[1]);

            // jeżeli g_od lub g_do jest niepoprawnym czasem to result = false
            if (!IsEmpty(g1) && !ValidateTime(g1))
            { result = false; }
            if (!IsEmpty(g2) && !ValidateTime(g2))
            { result = false; }
        }

        public void A03()
        {
            // Indexes into the returned values follow this argument order, so the contract id is
            // at 7 and year, month and day at 4 to 6.
            T = ReadField("g_od", "g_do", "godziny", "nadgodziny", "rok", "mc", "dzien", "id_ka_umowy");
            TG = ReadFieldToString("g_od", "g_do");
            // czas od godziny
            g1 = ToString(TG[0]);
            // czas do godziny
            g2 = ToString(TG[1]);

            // Nothing is queried or saved unless both times are present, so existing hours stay
            // untouched.
            if (!IsEmpty(g1) && !IsEmpty(g2))
            {
                SqlSetCommand(@" SELECT a[1],a[2] from kadry.karty_pracy_godziny(:id ::bigint,:r ::int2,:m ::int2,:d ::int2, :d1::text,:d2::text) as a",0);
                SqlAddParameterT<long>("id", T[7]);
                SqlAddParameterT<short>("r", T[4]);
                SqlAddParameterT<short>("m", T[5]);
                SqlAddParameterT<short>("d", T[6]);
                SqlAddParameterT<string>("d1", g1);
                SqlAddParameterT<string>("d2", g2);
                SqlOpenQuery();
                GODZ = ReadSelect();
                SaveField("godziny", GODZ[0]);
                SaveField("nadgodziny", GODZ[1]);
            }
        }

        public void A033()
        {
            T = ReadField("g_od", "g_do", "godziny", "nadgodziny");
            TG = ReadFieldToString("g_od", "g_do");
            // czas od godziny
            g1 = ToString(TG[0]);
            // czas do godziny
            g2 = ToString(TG[1]);

            if (!IsEmpty(g1) && !IsEmpty(g2))
                {
                    sp = Time2Span(g1, g2);
                    czas_m = SpanTotal(sp, "m");
                    // A negative minute total, as for a range crossing midnight, gets 24 hours
                    // added before conversion.
                    if (czas_m < 0)
                    {
                        sp1 = Time2Span(g1, g2);
                        sp2 = Span("24:0");
                        sp = Span2Add(sp1, sp2);
                    }
                    // Converts the span to decimal hours, with minutes as a fraction rounded to
                    // two places, so 9:30 gives 9.5; a null result becomes 0.
                    SqlSetCommand(@" SELECT coalesce((extract('hour' from (:sp::time))+round((extract('min' from (:sp::time))/60.0)::numeric,2))::numeric,0)", 0);
                    SqlAddParameterT<string>("sp", sp);
                    SqlOpenQuery();
                    GODZ = ReadSelect();
                    // Hours and overtime are only filled when empty, so values already entered are
                    // kept; with 9.5 hours, hours become 8 and overtime 1.5.
                    if (IsEmpty(T[2]))
                    {
                        if (GODZ[0] >= 8) { SaveField("godziny", 8); }
                        else
                        {
                            SaveField("godziny", GODZ[0]);
                        }
                    }
                    if (IsEmpty(T[3]))
                    {
                        // At eight hours or less no overtime is written.
                        if (GODZ[0] > 8)
                        {SaveField("nadgodziny", GODZ[0] - 8);}
                    }
                }
        }
    }
}
