/*
 * Three report steps query the karty_drogowe database function for the calendar year and month,
 * passing a mode number and a selection filter. A87 uses mode 3, reads the result through
 * ReadSelect and prints the joined name, day and hour values as p01. A90 opens a mode-2 query that
 * also returns group and interval hours. A91 sets page and title flags, runs NAGLOWEK1 and prints
 * p02.
 */
using QualaTro.Algor;
using System.Xml.Serialization;

namespace QualaTro.Report.M1.SprzetTransp
{
    public partial class SITGODZPR: ReportBase
    {
        public void A87()
        {			
		    s1 = @"
                    select * from karty_drogowe(:_rokKal::smallint,:_mcKal::smallint, 3::integer, :warselekt)
                           x( nazwisko character varying,imie character varying, dni text[], godz text[])
                   ";

			// An empty filter becomes the literal "true", so the function never receives a blank
			// condition.
			if (WarSelekt == "") 
			{ 
                WarSelekt = "true"; 
			}

		    SqlSetCommand(s1);
		    SqlAddParameter("_rokKal", rokKala);
            SqlAddParameter("_mcKal", mcKala);
            SqlAddParameter("warselekt", WarSelekt);

		    SqlOpenQuery(0);

            object[] info = ReadSelect(0);

            c = ",";

            Tdni = info[2];
            Traz = info[3];
			// Values are joined in query column order: surname and first name, then days, then
			// hours.
			var p01 = TablAddT(TablAddT(Tabl(info[0], info[1]), Tdni), Traz);
            DruT("p01", p01);
        }

        public void A90()
        {
            s1 = @"
                    select * from karty_drogowe(:_rokKal::smallint,:_mcKal::smallint, 2::integer, :warselekt)
                           x( grupa character varying, nazwisko character varying,imie character varying, dni text[], godz interval[],nr_prac_prk character varying)
                  ";            

            if (WarSelekt=="")
            {
                WarSelekt="true";
            }

            SqlSetCommand(s1);
            SqlAddParameter("_rokKal",rokKala);
            SqlAddParameter("_mcKal",mcKala);
            SqlAddParameter("warselekt", WarSelekt);

            // Query 0 is only opened here; nothing in this method reads its rows.
            SqlOpenQuery(0);
        }

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "ZST Czas przepracowany";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            // The titles are assigned before NAGLOWEK1 runs, so it runs with them already set.
            RunAlgor("NAGLOWEK1", 0);
            DruT("p02", TTN);
            LineMove(1, 1);
        }
    }
}
