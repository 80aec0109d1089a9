/*
 * Reads the report filters (branch, account, currency and a "year,books,month" period string) from
 * stored tool-strip values, filling in defaults when they are missing. It then asks two database
 * functions for the period month and year matching the calendar month, and those results drive
 * five queries run in fixed order. Each query binds the same six filters and stores its rows in a
 * field: ILKONT, OBR, OBRIL, IL and TObl0. The period call must come first, because its output
 * supplies p_rok and p_mc for every later query.
 */
using QualaTro.Algor.F1.KsKp08xw;
using System;

namespace QualaTro.Algor.F1.KsKp08xw
{
    public partial class KP08XW : AlgorBase
    {

        public void A50()
        {
            SetCursor(3, "", "", 0);
            //# szukam P_ODZIAŁ z OST i jeżeli nie, to ustawiam go na 1
            p_oddzial = GetToolStripValue("KP08XW", "KP08XW_oddzial");
            p_oddzial = Coalesce(p_oddzial, 1);
            //# szukam P_KONTO z OST i jeżeli nie, to ustawiam go na '' - wszystkie konta
            p_konto = GetToolStripValue("KP08XW", "KP08XW_konto");
            p_konto = Coalesce(p_konto, "");
            p_konto = Trim(p_konto);
            //# szukam P_WALUTA z OST i jeżeli nie, to ustawiam go na '' - wszystkie waluty
            p_waluta = GetToolStripValue("KP08XW", "KP08XW_waluta");
            p_waluta = Coalesce(p_waluta, "");
            //# szukam P_PRRMM z OST i jeżeli nie, to ustawiam go na '2000,0,01'
            c = ",";
            p_prrmm = GetToolStripValue("KP08XW", "KP08XW_prrmm");
            p_prrmm = Coalesce(p_prrmm, "2000,0,01");
            // Parentheses are stripped before splitting, so a stored value like "(2024,1,03)"
            // gives p_rokKal 2024, p_ksiegi 1 and p_mcKal 3.
            pkm = Replace(p_prrmm, "(", "");
            pkm = Replace(pkm, ")", "");
            p_rokKal = ToInt(Split(pkm, c, 0));
            p_ksiegi = ToInt(Split(pkm, c, 1));
            p_mcKal = ToInt(Split(pkm, c, 2));
            //# teraz wywołuję procedurę tworzącą RMKAL miesięczny
            SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2)  ", 0);
            SqlAddParameterT<short>("_rok", p_rokKal);
            SqlAddParameterT<short>("_mc", p_mcKal);
            SqlAddParameterT<short>("_ksiegi", p_ksiegi);
            SqlOpenQuery(0);
            // The columns come back in SELECT order, so column 0 (from rmkal_rm_m) becomes p_mc
            // and column 1 (from rmkal_rm_r) becomes p_rok.
            TROK = ReadSelect(0);
            p_rok = TROK[1];
            p_mc = TROK[0];
            // The signed month has already been sent to the database above; only the label uses
            // the absolute value, so month -3 of 2024 gives "3.2024".
            p_mcKal = Math.Abs(p_mcKal);
            prrmm = ToString(p_mcKal) + "." + ToString(p_rokKal);
            //# pobieram saldo obrotów
            TObl0 = Tabl(0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M);
            // The queries use the p_rok and p_mc returned by the period functions, not the
            // calendar values parsed from the period string.
            SqlSetCommand(p_select_ilkont);
            SqlAddParameterT<short>("p_rok", p_rok);
            SqlAddParameterT<short>("p_mc", p_mc);
            SqlAddParameterT<short>("p_ksiegi", p_ksiegi);
            SqlAddParameter("p_konto", p_konto);
            SqlAddParameterT<long>("p_oddzial", p_oddzial);
            SqlAddParameter("p_waluta", p_waluta);
            SqlOpenQuery(0);
            ILKONT = ReadSelect(0);

            SqlSetCommand(p_select_mc);
            SqlAddParameterT<short>("p_rok", p_rok);
            SqlAddParameterT<short>("p_mc", p_mc);
            SqlAddParameterT<short>("p_ksiegi", p_ksiegi);
            SqlAddParameter("p_konto", p_konto);
            SqlAddParameterT<long>("p_oddzial", p_oddzial);
            SqlAddParameter("p_waluta", p_waluta);
            SqlOpenQuery(0);
            OBR = ReadSelect(0);

            SqlSetCommand(p_select_obril);
            SqlAddParameterT<short>("p_rok", p_rok);
            SqlAddParameterT<short>("p_mc", p_mc);
            SqlAddParameterT<short>("p_ksiegi", p_ksiegi);
            SqlAddParameter("p_konto", p_konto);
            SqlAddParameterT<long>("p_oddzial", p_oddzial);
            SqlAddParameter("p_waluta", p_waluta);
            SqlOpenQuery(0);
            OBRIL = ReadSelect(0);

            SqlSetCommand(p_select_status);
            SqlAddParameterT<short>("p_rok", p_rok);
            SqlAddParameterT<short>("p_mc", p_mc);
            SqlAddParameterT<short>("p_ksiegi", p_ksiegi);
            SqlAddParameter("p_konto", p_konto);
            SqlAddParameterT<long>("p_oddzial", p_oddzial);
            SqlAddParameter("p_waluta", p_waluta);
            SqlOpenQuery(0);
            IL = ReadSelect(0);

            SqlSetCommand(p_select_rok);
            SqlAddParameterT<short>("p_rok", p_rok);
            SqlAddParameterT<short>("p_mc", p_mc);
            SqlAddParameterT<short>("p_ksiegi", p_ksiegi);
            SqlAddParameter("p_konto", p_konto);
            SqlAddParameterT<long>("p_oddzial", p_oddzial);
            SqlAddParameter("p_waluta", p_waluta);
            SqlOpenQuery(0);
            TObl0 = ReadSelect(0);
            // When the year query returns no row, TObl0 is reset to the same twenty zeros set
            // before the queries.
            if (!IsSelect) TObl0 = Tabl(0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M);
        }
    }
}
