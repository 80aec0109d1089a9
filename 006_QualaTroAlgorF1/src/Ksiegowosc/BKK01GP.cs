/*
 * Reads the year and month chosen on the KK01G toolbar, has the database work out the preceding
 * month, and asks whether to copy that month's settlement. On confirmation it calls
 * iksys.przepisz_rozliczenia_zlec, then refreshes the KK01G grid.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Ksiegowosc
{
    public class BKK01GP : AlgorBase
    {
        public void A00()
        {
            r = ToInt(GetToolStripValue("KK01G", "KK01G_rok_kal"));
            m = ToInt(GetToolStripValue("KK01G", "KK01G_mc_kal"));
            // Subtracting an interval month from the first day of r/m lets PostgreSQL handle the
            // year rollover, so m = 1 yields the previous year and month 12.
            s1 = " select extract (year from (:_r::text||'-'||:_m::text||'-01')::date - interval '1 month')::int2,extract (month from (:_r::text||'-'||:_m::text||'-01')::date - interval '1 month')::int2,lpad(extract (month from (:_r::text||'-'||:_m::text||'-01')::date - interval '1 month')::text,2,'0') ";
            SqlSetCommand(s1);
            SqlAddParameter("_r", r);
            SqlAddParameter("_m", m);
            SqlOpenQuery();
            // RM[0] holds the year, RM[1] the month and RM[2] the two-digit month, which is used
            // only in the prompt.
            RM = (object[])ReadSelect();
            Opis = "Czy przepisać rozliczenie z poprzedniego miesiąca?," + (RM[0] + " - " + RM[2]);
            k = ShowM(Opis, "Komunikat", 4, 1);
            // Nothing is copied unless ShowM returns 6.
            if (k == 6)
            {
                // The source is the preceding month from RM and the target is the toolbar's r and
                // m.
                SqlSetCommand(" SELECT iksys.przepisz_rozliczenia_zlec(:_rokf::smallint,:_mcf::smallint,:_rokt::smallint,:_mct::smallint); ");
                SqlAddParameter("_rokf", RM[0]);
                SqlAddParameter("_mcf", RM[1]);
                SqlAddParameter("_rokt", r);
                SqlAddParameter("_mct", m);
                SqlOpenDml();
                GridRefresh("KK01G");
                ShowM("Przepisanie zakończone.", "Komunikat", 0, 2);
            }
        }
    }
}
