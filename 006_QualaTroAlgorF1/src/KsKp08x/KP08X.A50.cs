/*
 * Reads the branch, account and period filters from the toolbar and fills in defaults where they
 * are missing. Two database functions convert the calendar year and month into the year and month
 * used by the later queries. Five prepared queries then run in turn with identical parameters, and
 * their rows go into the shared fields ILKONT, OBR, OBRIL, IL and TObl0. Each query has to follow
 * the same order: set the command, add the parameters, open it, then read.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.Runtime;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.KsKp08x
{
    /// <summary>
    /// Klasa podstawowa do obliczania tabel stanów konta
    /// </summary>
    public partial class KP08X : AlgorBase
    {
        /// <summary>
        /// A50
        /// </summary>
        public void A50()
        {

            SetCursor(3);
            p_oddzial = GetToolStripValue("KP08X", "KP08X_oddzial");

            // When no branch is chosen, branch 1 is used.
            p_oddzial = Coalesce(p_oddzial, 1);
            p_konto = GetToolStripValue("KP08X", "KP08X_konto");

            p_konto = Coalesce(p_konto, "");
            p_konto = Trim(p_konto);
            p_prrmm = GetToolStripValue("KP08X", "KP08X_prrmm");

            p_prrmm = Coalesce(p_prrmm, "2000,0,01");
            // Parentheses are stripped before splitting, so "(2024,1,03)" becomes "2024,1,03".
            pkm = Replace(Replace(p_prrmm, "(", ""), ")", "");

            c = ",";
            // With the default "2000,0,01" this gives year 2000, ksiegi 0 and month 1.
            p_rokKal = ToInt(Split(pkm, c, 0));
            p_ksiegi = ToInt(Split(pkm, c, 1));
            p_mcKal = ToInt(Split(pkm, c, 2));


            SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2)  ");
            SqlAddParameterT<short>("_rok", p_rokKal);
            SqlAddParameterT<short>("_mc", p_mcKal);
            SqlAddParameterT<short>("_ksiegi", p_ksiegi);
            SqlOpenQuery();

            // Column 0 holds rmkal_rm_m and column 1 holds rmkal_rm_r, so p_mc comes from index 0
            // and p_rok from index 1.
            TROK = (object[])ReadSelect();
            p_rok = TROK[1];
            p_mc = TROK[0];

            // The sign is dropped only after the functions above have run, so they still receive a
            // negative month; -3 and 2024 give "3.2024".
            p_mcKal = Math.Abs(p_mcKal);
            prrmm = ToString(p_mcKal) + "." + ToString(p_rokKal);
            TObl0 = Tabl(0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M);

            // All five queries bind the converted p_rok and p_mc, not the calendar values.
            SqlSetCommand(p_select_ilkont);

            SqlAddParameterT<short>("p_rok", p_rok);
            SqlAddParameterT<short>("p_mc", p_mc);
            SqlAddParameterT<short>("p_ksiegi", p_ksiegi);
            SqlAddParameter("p_konto", p_konto);
            SqlAddParameterT<long>("p_oddzial", p_oddzial);
            SqlOpenQuery();

            ILKONT = (object[])ReadSelect();

            SqlSetCommand(p_select_mc);
            SqlAddParameterT<short>("p_rok", p_rok);
            SqlAddParameterT<short>("p_mc", p_mc);
            SqlAddParameterT<short>("p_ksiegi", p_ksiegi);
            SqlAddParameter("p_konto", p_konto);
            SqlAddParameterT<long>("p_oddzial", p_oddzial);
            SqlOpenQuery();
            OBR = (object[])ReadSelect();

            SqlSetCommand(p_select_obril);
            SqlAddParameterT<short>("p_rok", p_rok);
            SqlAddParameterT<short>("p_mc", p_mc);
            SqlAddParameterT<short>("p_ksiegi", p_ksiegi);
            SqlAddParameter("p_konto", p_konto);
            SqlAddParameterT<long>("p_oddzial", p_oddzial);
            SqlOpenQuery();

                OBRIL = (object[])ReadSelect();

            SqlSetCommand(p_select_status);
            SqlAddParameterT<short>("p_rok", p_rok);
            SqlAddParameterT<short>("p_mc", p_mc);
            SqlAddParameterT<short>("p_ksiegi", p_ksiegi);
            SqlAddParameter("p_konto", p_konto);
            SqlAddParameterT<long>("p_oddzial", p_oddzial);
            SqlOpenQuery();
            IL = (object[])ReadSelect();

            SqlSetCommand(p_select_rok);
            SqlAddParameterT<short>("p_rok", p_rok);
            SqlAddParameterT<short>("p_mc", p_mc);
            SqlAddParameterT<short>("p_ksiegi", p_ksiegi);
            SqlAddParameter("p_konto", p_konto);
            SqlAddParameterT<long>("p_oddzial", p_oddzial);
            SqlOpenQuery();
            TObl0 = (object[])ReadSelect();

            // When IsSelect is false after the last read, TObl0 falls back to ten decimal zeros.
            if (!IsSelect)
            {
                TObl0 = Tabl(0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M, 0M);
            }
        }
    }
}
