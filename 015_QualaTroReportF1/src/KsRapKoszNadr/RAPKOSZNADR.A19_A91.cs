/*
 * Queries the database function modulf1.nazwa_konta for konto, p_rok and ksiegi and stores the
 * result in TNazwa, then sets the report's page, title and selection fields, runs a header
 * algorithm chosen by orientation and prints TNazAA and TNazBB.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.KsRapKoszNadr
{
    public partial class RAPKOSZNADR : ReportBase
    {
        public void A19()
        {
            SqlSetCommand("select modulf1.nazwa_konta(:konto::character varying, :_rok::smallint, :_ksiegi::smallint)");
            SqlAddParameter("konto", konto);
            SqlAddParameter("_rok", p_rok);
            SqlAddParameter("_ksiegi", ksiegi);
            // Slot 19 must match the ReadSelect index below.
            SqlOpenQuery(19);
            TNazwa = (object[])ReadSelect(19);

        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = Def[0] + naz_kal;
            raport_nazwa_rm1 = MiesiacRok(p_mckal, p_rokkal);
            raport_nazwa_rm2 = ("");
            raport_selekcja = true;
            // Only orientation 1 runs NAGLOWEK1; any other value, including 0, runs NAGLOWEK0.
            if ((orientacja == 1))
            {
                RunAlgor("NAGLOWEK1");
            }
            else
            {
                RunAlgor("NAGLOWEK0");
            }
            DruT("p21", TNazAA);
            DruT("p22", TNazBB);
        }
    }
}
