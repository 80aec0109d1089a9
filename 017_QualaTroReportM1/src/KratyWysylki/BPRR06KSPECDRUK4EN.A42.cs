/*
 * Prints one specification section: rows of the s11 query for tw[0], a TOTAL row, pallet rows,
 * then a framed net and gross weight summary. Row values are folded into t3 through TablSum, and
 * its columns 2, 5 and 7 feed the TOTAL row and the summary. Pallet masses add up in masa_p, which
 * is cleared at the end along with lp3.
 */
using System.Linq;
using QualaTro.Algor;
using System.Dynamic;

namespace QualaTro.Report.M1.KratyWysylki {
    public partial class BPRR06KSPECDRUK4EN : ReportBase {
        public void A42() {
            SqlSetCommand(s11);
            SqlAddParameterT<long>("id_kr_wysylki_spec", tw[0]);
            SqlOpenQuery(7);
            // t3 starts as an eleven-column row; column 5 later prints as net weight and column 2
            // as the piece count.
            t3 = Tabl("", "", 0, "", "", 0, "", "", "", "", "");
            id_palety = 0;
            while (SqlRead(7, out dynamic D)) {
                lp3 += 1;
                DruP("m01",lp3, D[0], D[1], D[2], D[3], D[4], D[5]);
                t3 = TablSum(t3, D);
                // Overwritten on each row, so only the last row's D[8] reaches the pallet query;
                // with no rows it stays 0.
                id_palety = D[8];
            }

            DruP("m02","","","TOTAL",t3[2],"",""
                    ,t3[5]);
            lp3 += 1;

            // Each of the three pallet columns of the row adds one unit with its masa_j; grouping
            // sums them, so two identical 20 kg pallets give ilosc 2 and masa 40.
            palety = @"
            	select paleta, sum(ilosc) as ilosc, masa_j, sum(ilosc*masa_j) as masa
            		   from (
            			  select paletaa as paleta, 1 as ilosc, masa_j
            			  from kraty.kr_wysylki_palety p
            			  join mg_slin s on upper(s.indek) = upper(paletaa)
            			  join kraty.mg_slin_parametry sp ON sp.id_mg_slin = s.id
            			  where p.id = :id_kr_wysylki_palety
            			  union all
            			  select paletab as paleta, 1 as ilosc, masa_j
            			  from kraty.kr_wysylki_palety p
            			  join mg_slin s on upper(s.indek) = upper(paletab)
            			  join kraty.mg_slin_parametry sp ON sp.id_mg_slin = s.id
            			  where p.id = :id_kr_wysylki_palety
            			  union all
            			  select paletac as paleta, 1 as ilosc, masa_j
            			  from kraty.kr_wysylki_palety p
            			  join mg_slin s on upper(s.indek) = upper(paletac)
            			  join kraty.mg_slin_parametry sp ON sp.id_mg_slin = s.id
            			  where p.id = :id_kr_wysylki_palety
            			) x
            		group by 1, masa_j	";
            SqlSetCommand(palety);
            SqlAddParameterT<long>("id_kr_wysylki_palety", id_palety);
            SqlOpenQuery(2);
            while (SqlRead(2, out dynamic DP)) {
                DruP("m01", lp3, "", "Pallet", DP[1], "pcs", DP[2], DP[3]);
                masa_p += DP[3];
                lp3 += 1;
            }
            y = GetPosY();
            Draw("REC", 5, y + 5, 198, 10, 0, 0, 0, 1);
            Draw("STR", "                       Netto weight [kg]:                                         Dimensions - LxBxH [mm]:", "Verdana", 8, 0, 0, 0, 0, 14, y + 6, 0);
            Draw("STR", "                       Brutto weight [kg]:                                        Quantity Gratings and Steps [pcs]:", "Verdana", 8, 0, 0, 0, 0, 14, y + 11, 0);
            Draw("STR", Format(ToString(t3[5]), "###### ##0.00##"), "Verdana", 9, 1, 0, 0, 0, 80, y + 6, 0);
            // Gross weight is net t3[5] plus masa_p, e.g. 100 + 40 prints 140.00.
            Draw("STR", Format(ToString(t3[5] + masa_p), "###### ##0.00##"), "Verdana", 9, 1, 0, 0, 0, 80, y + 11, 0);
            Draw("STR", t3[7], "Verdana", 8, 1, 0, 0, 0, 170, y + 6, 0);
            Draw("STR", t3[2], "Verdana", 9, 1, 0, 0, 0, 185, y + 11, 0);
            masa_p = 0;
            t3 = SqlZerujT(t3);
            lp3 = 0;
        }
    }
}
