/*
 * Prints one person's section of the report and adds to totals kept in shared fields. Each call
 * after the first starts a new page, then draws header lines from k and runs a query keyed by
 * k[11] and _zlepr. Each row is printed with template p03 or p05 and also added to the "SUM" set.
 * After the loop the totals are printed, and for firms ODG, DEM and WPK a daily rate, signature
 * lines and the A10 or A34 sections follow. "SUM" is removed at the end.
 */
using QualaTro.Algor;



namespace QualaTro.Report.H1.HrMelvetec
{
    public partial class BHR11N1PDRU : ReportBase
    {
        public void A01()
        {
            // lpprac counts calls, so only the first person prints without a page break before it.
            lpprac = lpprac + 1;
            if (lpprac > 1)
            {
                NowaStrona();
            }
            Draw("STR", "Pan/Pani " + k[2] + " " + k[3], "Verdana", 11, 1, 0, 0, 0, 10, 33, 0);

            Draw("STR", "Numer ewidencyjny " + k[5], "Verdana", 11, 1, 0, 0, 0, 10, 38, 0);
            Draw("STR", "Pesel " + k[4], "Verdana", 11, 1, 0, 0, 0, 80, 38, 0);

            s1 = @"
            	SELECT opis2,opis1,kw_zus,coalesce(kw_bezzus,0),coalesce(kw_zus_np,0),coalesce(kw_bezzus_np,0),godz,nom_godz,
            		  godz_praca,godz_praca_z_urlopem,
               		  proc_zus,ilosc_mc
            	FROM kadry.podstawy_v2(:_id::bigint,:_zlepr::character varying) x(
            			prrmm1 text,
            			ilosc_mc  int,
            			opis1 text,
            			opis2  text,
            			kw_zus  numeric,
            			kw_bezzus  numeric,
            			kw_zus_np numeric,
            			kw_bezzus_np numeric,
            			godz numeric,
            			sum_kw_zus numeric,
            			sum_kw_bezzus numeric,
            		        sum_kw_zus_np numeric,
            			sum_kw_bezzus_np numeric,
            			sum_godz numeric,
            			nom_godz numeric,
            			godz_praca numeric,
            			godz_praca_z_urlopem numeric,
            			proc_zus numeric
            			);";

            // Row indexes follow the SELECT list: 1 is opis1, 3 and 5 are the two coalesced
            // amounts, and 11 is ilosc_mc. The coalesce turns NULL into 0, so the running sums
            // below stay numeric.
            SqlSetCommand(s1);
            SqlAddParameter("_id", k[11]);
            SqlAddParameter("_zlepr", _zlepr);

            SqlOpenQuery(10);
            // fl records whether any row was read. The summary block is printed only when it is
            // true.
            fl = false;
            il_mc = 0;
            sm1 = 0;
            sm2 = 0;
            dynamic l;
            while (SqlRead(10, out l))
            {



                if (TablCount(l) < 1) { return; }


                if (l[1] == "TAK")
                {
                    DruP("p03", l[0], l[1], l[2], l[3], l[4], l[5], l[6], l[7], l[8], l[9], l[10]);
                    // Only rows marked "TAK" add to sm1, while every row adds to sm2. Both are
                    // cleared before the loop, so each employee's rate uses only their own rows.
                    sm1 = sm1 + l[3];
                }
                else
                {
                    DruP("p05", l[0], l[1], l[2], l[3], l[4], l[5], l[6], l[7], l[8], l[9], l[10]);
                }
                sm2 = sm2 + l[5];

                // Values 2 to 9 of every row are added to the "SUM" set, which is printed once
                // after the loop with template p04.
                DTVAdd("SUM", "Razem", l[2], l[3], l[4], l[5], l[6], l[7], l[8], l[9]);

                fl = true;
                // il_mc keeps only the last row's ilosc_mc and is used as the month divisor below.
                il_mc = l[11];
            }

            //================
            if (fl!=false)
            {
                tp = Tabl(new object[] { 1, -1, 2, 3, 4, 5, 6, 7, 8, 9,-1 });
                DTVDru("SUM", "p04", "tp");
                LineMove(-1, "p04"); 
             

         

                    DruP("p06", "", il_mc,"","","" , "", "", "", "", "");

                if (DANE[6] == "C")
                {
                    if (idfirm == "ODG" || idfirm == "DEM" || idfirm=="WPK")
                    {
                        // The check avoids dividing by zero when the last row's month count is 0.
                        if (il_mc != 0)
                        {
                            // For example, sm1=3000, il_mc=3 and sm2=600 give (1000+600)/30 =
                            // 53.33 after rounding to 2 places.
                            stawka_wyl = Round((sm1 / il_mc + sm2) / 30, 2);
                        }
                        else
                        {
                            stawka_wyl = 0;
                        }
                        LineMove(1, "p04");
                        // The text repeats the same formula with its actual operands, so the
                        // printed figure can be checked by hand.
                        stawka_string = "Stawka 100%: (" + ToString(sm1) + "/" + ToString(il_mc) + "+" + ToString(sm2) + "):30= " + ToString(stawka_wyl);
                        DruP("m01","" , stawka_string,"","","" , "", "", "", "", "","", "", "", "");
                        
                    }

                }

            }

            if (idfirm == "ODG" || idfirm == "DEM" || idfirm=="WPK")
            {
                // Columns 6, 12 and 13 of set "n" are hidden only when _zlepr is "P", before A10
                // runs.
                if (_zlepr == "P")
                {
                    ColumnHide("n", 6);
                    ColumnHide("n", 12);
                    ColumnHide("n", 13);
                    A10();

                }

                LineMove(3, 2);
                DruP("m01", "", "...................................", "", "", "", "", "", "", "", "", "...................................", "", "");
                DruP("m01", "", "pieczęć pracodawcy", "", "", "", "", "", "", "", "", "data, pieczęć i podpis pracownika", "", "");

                if (DANE[6] == "C")
                {
                    A34();
                }


            }

            // Clearing "SUM" stops one person's totals from carrying into the next call.
            DTVRemove("SUM");
        }

    }
}
