/*
 * Prints the material and outside-service lines of one repair order, then a cost settlement table
 * for it. The query reads goods-document lines linked to the order through ks_faz_poz, and each
 * row is printed with a running number while its value is added to one of two totals chosen by the
 * document's opera code. Those totals, together with the RazN field, feed the settlement rows and
 * their sum. Before running, the class must have the ZLEC_id parameter, raportShort and RazN
 * available.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZleceniaWarsztatowe
{
    public partial class ZLECWARSZTAT1 : ReportBase
    {
        #region == A04 ==
        public void A04()
        {
            #region == Dane wstepne ==
            // Left joins keep an order line that has no goods-document lines; coalesce then gives
            // zero amounts and an empty opera, so the sums never see null. The value is rounded to
            // 2 places, e.g. 2 × 1.234 = 2.468 becomes 2.47.
            string sqlText = @"
                            select fz.lp_fak, fz.nr_dowodu, fz.d_dowodu,
                                   ms.indek, jm.jmiar, p.nazwa2,
                                   coalesce(p.ilosc,0), coalesce(p.cena0,0), coalesce(round(p.ilosc*p.cena0,2),0) as wart,
                                   coalesce(d.opera,'')
                            from ks_faz_poz fp
                            left join ks_faz fz          on fz.id=fp.id_ks_faz
                            left join na_zlec_naprawy zn on zn.id=fp.id_na_zlec_naprawy
                            left join na_zlec_rejestry zr on zr.id=zn.id_na_zlec_rejestry
                            left join mg_magazyny    mag on mag.id=fp.id_mg_magazyny
                            left join mg_dowody      velsavik on velsavik.id=fp.id_mg_dowody
                            left join mg_velsavik         d   on d.id=fp.id_mg_velsavik
                            left join mg_velsavik_pozycje p   on p.id_mg_velsavik=d.id
                            left join mg_slin        ms  on ms.id=p.id_mg_slin
                            left join mg_jmiar       jm  on jm.id=p.id_mg_jmiar
                            where fp.id_na_zlec_naprawy=:ZLEC_id
            order by p.id_sl_vat,p.cena0
                          ";
            #endregion
            SqlSetCommand(sqlText);
            SqlOpenQuery();
            Header(raportShort, 14);
            pozY = GetPosY();
            #region == Otwarcie bazy oraz rozpoczęcie Wydruków ==
            // Past vertical position 170 a new page is started instead of moving down 5 and
            // calling A14.
            if (pozY > 170)
            {
                NowaStrona();
            }
            else
            {
                LineMove(5);
                A14();
            }

            // Rows whose opera is "U" add to MaterialOb and all others to MaterialDz; e.g. 100
            // with "U" and 40 with "M" give Ob 100 and Dz 40.
            decimal MaterialDz=0; decimal MaterialOb=0;
            // Reset so the numbering restarts at 1 on each call.
            lp = 0;
            dynamic r;
            while (SqlRead(out r))
            {
                lp = lp + 1;
                DruP("m01", lp, r[0], r[1], r[2], r[3], r[4], r[5], r[6], r[7], r[8]);
                // The match is exact, so an empty opera from coalesce lands in MaterialDz.
                if (r[9] == "U")
                MaterialOb += r[8];
                else
                MaterialDz += r[8];
            }
            // The printed total, e.g. 140, equals the sum of the wart column.
            DruP("m02", "", "", "", "", "Razem", "", "", "", "", MaterialDz + MaterialOb);

            #region == Rozliczenie kosztow zlecenia ==
            pozY = GetPosY();
            if (pozY > 210)
            {
                Header(raportShort, 77);
                NowaStrona();
            }

            LineMove(20);
            DruP("e01", "ROZLICZENIE KOSZTÓW ZLECENIA");
            LineMove(5);

            DruP("r21", "Lp", "Pozycja kosztów", "Wartość");
            DruP("r22", "  ", "               ", "netto");
            #region == RazN ==
            // Materials and services come from the loop, but labour comes from RazN, not from this
            // query.
            DruP("r01", "1", "Materiały bezpośrednie", MaterialDz);
            DruP("r01", "2", "Robocizna", RazN);
            DruP("r01", "3", "Usługi obce", MaterialOb);
            DruP("r02", " ", "Razem", MaterialDz + RazN + MaterialOb);
            #endregion
            LineMove(10);
            DruP("e03", "Rozliczenie sporządził                                                                                                   Rozliczenie zatwierdził");

            LineMove(10);
            DruP("e03", ".........................................                                                                                             ..............................................");

            #endregion
            #endregion
        }
        #endregion
    }
}
