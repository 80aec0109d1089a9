/*
 * Prints a coating thickness summary for one intake: after a p02 row, it queries the lowest,
 * highest and average measured thickness and writes each as a μm line, then a blank line.
 */
using System;
using System.Windows.Forms;
using System.Data.Odbc;
using Npgsql;
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki {
    public partial class BOC_POMIARYDRU : ReportBase {

        public void A02() {
            flaga = true;
            DruP(new String[] { "p02", "", "", "", "", "", "", "" });


            //Zakres pomiarów
            s2 = @"
                    SELECT min(p.pomiar_srednia) :: text, 
	                       max(p.pomiar_srednia) :: text,
                           round(sum(p.pomiar_srednia)/count(*),2) :: text   
                    FROM ocynk.oc_odwieszanie_spec_pomiary p
                    JOIN ocynk.oc_odwieszanie_spec os on os.id = p.id_oc_odwieszanie_spec
		            JOIN ocynk.oc_podwieszanie_spec ps on ps.id = os.id_oc_podwieszanie_spec
		            JOIN ocynk.oc_przyjecie_spec pp on pp.id = ps.id_oc_przyjecie_spec
		            JOIN ocynk.oc_przyjecie pz on pz.id = pp.id_oc_przyjecie
                    --WHERE p.id_oc_odwieszanie_spec = :_id_oc_odwieszanie_spec
                    WHERE pz.id = :_id_oc_przyjecie
                  ";
            // The joins trace each measurement up to its intake header, so the statistics cover
            // every measurement of that one intake, with the average rounded to two decimals.
            SqlSetCommand(s2);
            SqlAddParameterT<long>( "_id_oc_przyjecie", (KONTR[8]) );
            SqlOpenQuery(0);

            // An aggregate query without GROUP BY returns exactly one row, so reading row 0 is
            // enough.
            KOM = (Object[])ReadSelect(0);

            y = GetPosY() + 5;

            DruP("z01", "Najniższa grubość powłoki " + KOM[0] + " μm");
            DruP("z01", "Najwyższa grubość powłoki " + KOM[1] + " μm");
            DruP("z01", "Średnia grubość powłoki " + KOM[2] + " μm");
            DruP(new String[] { "z01", " " });

            lp = 0;


        }
    }
}
