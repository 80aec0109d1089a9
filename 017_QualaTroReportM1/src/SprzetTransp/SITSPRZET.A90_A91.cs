/*
 * Runs a road-card query for the chosen calendar month and year, and prints the equipment-work
 * report header. A90 passes the fields rokKala, mcKala, wariant and WarSelekt to the karty_drogowe
 * database function. A91 uses the same month and year for the subtitle, then prints the column
 * headings.
 */
namespace QualaTro.Report.M1.SprzetTransp
{
    using System.Linq;
    using Algor;

    public partial class SITSPRZET : ReportBase
    {
        /// <summary>
        /// The query result columns come from the x(...) list, which PostgreSQL requires for a
        /// function that returns records.
        /// </summary>
        public void A90()
        {
            s1 = @"
                    select * from karty_drogowe(:_rokKal::smallint,:_mcKal::smallint, :wariant::integer,:warselekt )
                            x( grupa character varying,opis character varying,nr_rejestracyjny character varying, dane numeric[], sp_godz interval[] )
                  ";
            if (wariant == 11) // rozszerzony wariant zawiera dodatkowo nip i szukany id kontrahenta w oparciu o ewidencję kosztów przejazdów
            {
                // This list must match what the function returns for variant 11: the base columns
                // followed by nip, skrot and id_kontr_perso.
                s1 = @"
                    select * from karty_drogowe(:_rokKal::smallint,:_mcKal::smallint, :wariant::integer,:warselekt )
                            x(  grupa character varying,opis character varying,nr_rejestracyjny character varying, dane numeric[], sp_godz interval[],nip character varying, skrot character varying,id_kontr_perso bigint )
                  ";
            }
            // An empty selection is replaced with the string "true", so the function always
            // receives a non-empty warselekt value.
            if (WarSelekt == "")
                WarSelekt = "true";
            // The SQL casts the year and month to smallint and the variant to integer.
            SqlSetCommand(s1);
            SqlAddParameter("_rokKal", rokKala);
            SqlAddParameter("_mcKal", mcKala);
            SqlAddParameter("wariant", wariant);
            SqlAddParameter("warselekt", WarSelekt);
            SqlOpenQuery(0, null);

        }

        /// <summary>
        /// Sets the page, title and selection flags, puts month and year in the subtitle, and runs
        /// the NAGLOWEK1 heading before the column row.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "ZST Praca sprzętu";
            raport_selekcja = true;
            raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK1", 0);
            // After "p21" come 13 headings: group, vehicle and registration, then a value column
            // for each of work hours, work km, driving hours, standby hours and total hours.
            DruP(new string[] { "p21", //grupa  1
                    "GR", 
                    "Pojazd",
                    "Nr rejestracyjny",  //grupa alg
                    "G.pracy", //2
                    "Wartość", 
                    "Km pracy", 
                    "Wartość", 
                    "G.Dojazd", //5
                    "Wartość", 
                    "G.postoju", 
                    "Wartość", 
                    "G.razem", //9
                    "Wartość"});
        }
    }
}
