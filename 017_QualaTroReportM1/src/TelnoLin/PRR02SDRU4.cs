/*
 * Prints a material mass table for one specification: A51 queries per-type mass rows and writes
 * each as an m01 line, with a two-line header before the first row when nag_51 is set.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin {
    public partial class PRR02SDRU4 : ReportBase {
        dynamic nag_51, nag_52, nag_53, nag_54, nag_55, nag_56;
        public void A51() {
            // Types 1 to 4 become labels; any other type gets a null label, because the CASE has
            // no ELSE.
            m1 = @"	SELECT case when typ=1 then 'N'
            				    when  typ=2 then 'N+Z'
            				    when typ=3 then 'R'
            				    when typ=4 then 'R+Z' end as typ,
            				m_nosn,
            				m_lacz,
            				m_obram,
            				m_bortnica,
            				m_blacha_boczna,
            				m_listwa_ppak,
            				m_mata,
            				m_dodatki,
            				m_czarne,
            				m_ocynk
            		FROM  kraty.kro_masa_materialu
            		WHERE id_kro_zlec_spec = :_id_spec
            		ORDER BY typ";
            SqlSetCommand(m1);
            SqlAddParameterT<long>("_id_spec", T[0]);

    
            SqlOpenQuery(1);
            dynamic k;
            while(SqlRead(1, out k)) {
                // Clearing the flag below keeps the header from repeating on later rows; when the
                // query returns no rows, no header is printed.
                if(nag_51) {
                    DruP("m21", "Rodzaj", "Masa   ", "Masa     ", "Masa    ", "Masa   ", "Masa ", "Masa", "Masa", "Masa    ", "Masa  ", "Masa");
                    DruP("m22", "", "nośnych", "łączących", "obramow.", "bortnic", "blach", "PP  ", "maty", "dodatków", "czarne", "ocynk");
                        
                    nag_51 = false;
                }

                // k[0] to k[10] follow the SELECT column order, so k[0] is the type label.
                DruP("m01", k[0], k[1], k[2], k[3], k[4], k[5], k[6], k[7], k[8], k[9], k[10]);
            }
          
      
            LineMove(2, "m01");
        }
    }
}
