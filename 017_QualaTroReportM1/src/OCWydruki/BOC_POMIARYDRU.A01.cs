/*
 * Prints one measurement row per call of A01, preceded by a header block when flaga is set; the
 * header holds t[11] to t[14], the text lines the database returns for t[15], and two column-title
 * rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
	public partial class BOC_POMIARYDRU : ReportBase
	{
            public void A01()
            {
                
                    // flaga is cleared at the end, so the header prints only once until other code
                    // sets flaga again.
                    if (flaga)
                    {
                        DruP("z01","");
                        DruP("z01",
                        "PP "+t[11]+" "+
                        t[12]+" Blaszka "+
                            t[13]+" Ciężar przed ocynkowaniem "+
                            t[14]+" kg");

                        // The parameter is cast to BIGINT in SQL, and each returned row has a
                        // single text column, printed as its own line.
                        SqlSetCommand(" SELECT * FROM ocynk.pp_on_wz( :_id_oc_przyjecie_spec :: BIGINT) z (opis text) ",0);
                        SqlAddParameter("_id_oc_przyjecie_spec", t[15]);
                        SqlOpenQuery(1);
                        dynamic row2;
                        while (SqlRead(1, out row2) == true)
                        {
                            DruP("z01", row2[0]);
                            
                        }
                        // Both title rows get the same seven-entry setting, one entry per column.
                        p21C = Tabl("240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240");
                        p22C = Tabl("240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240");
                        DruP("p21", "Lp.", "Pomiar 1", "Pomiar 2", "Pomiar 3", "Pomiar 4", "Pomiar 5", "Średnia ");
                        DruP("p22", "   ","        ", "        ", "        ", "        ", "        ", "pomiarów");
                    }

               
                // lp is not reset here, so row numbering carries on across header blocks.
                lp = lp + 1;
                
                // The seven values match the seven titles: lp under "Lp.", t[2] to t[6] under
                // Pomiar 1 to 5, and t[7] under the average.
                DruP("p01",
                    lp,
                    t[2],
                    t[3],
                    t[4],
                    t[5],
                    t[6],
                    t[7]);
                        flaga = false;
            }
	}
}
