/*
 * Builds and runs a stock-level report query by filling placeholders in a SQL template with plain
 * string replacement. The inner query text held in s1 is wrapped by an outer select that totals
 * quantity, value and ordered quantity per item. Options decide the location column, price and
 * serial-number grouping, the filters, the GROUP BY and ORDER BY clause, and a HAVING clause. The
 * finished text is then bound to period and ledger parameters and opened.
 */
namespace QualaTro.Report.M1.MgStany
{
    using QualaTro.Algor;

    public partial class MGSTANZ : ReportBase
    {
        public void A90()
        {
            // s1 is not assigned in this method before it is spliced in below as the my_widok
            // subquery, so it has to hold the inner query text by then.
            RunAlgor("MYSTANY", 90);

            // Words such as nr_ser_0, lokalizacja_0, my_widok, <ABCDE>, <XYZ> and <HAVING> are
            // placeholders that are replaced below. The template is not valid SQL until every one
            // of them has been substituted.
            s2 = @"
                    select
                            y.indek,
                            text_one(y.nazwa||coalesce('\n'||slin.indek_eto,'')) as nazwa,
                            jmiar,
                            coalesce(sum(ilosc),0.0) as ilosc,
                            coalesce(max(c0),0.0) as c0,
                            coalesce(sum(wart0),0.0) as wart0 nr_ser_0
            			 lokalizacja_0
            			 sum(ilosc_zam) as ilosc_zam,
            			 sum(coalesce(ilosc,0)-coalesce(ilosc_zam,0)) as ilosc_dos
                     from (
                            select
                                   indek,id_mg_slin,
                                   text_one(nazwa) as nazwa,
                                   jmiar,
                                   max(p_ilosc_p-r_ilosc_p)+sum(p_ilosc_d-r_ilosc_d) as ilosc,
            				    max(r_zam_ilosc_p-p_zam_ilosc_p)+sum(r_zam_ilosc_d) as ilosc_zam,
                                   cena0 as c0,
                                   max(p_wartosc_p-r_wartosc_p)+sum(p_wartosc_d-r_wartosc_d) as wart0,
                                   magazyn nr_ser_0
                            from ( my_widok ) x
                            GROUP BY id_mg_slin,magazyn,cena0,indek,nazwa,jmiar,substr(sort,1,40) nr_ser_0
                         ) y
            		   left join mg_slin         slin on slin.id=y.id_mg_slin
            		   left join mg_lokalizacja  lok on lok.id=slin.id_mg_lokalizacja
            		   left join mg_grupy        grp on grp.id=slin.id_mg_grupy
            		   where <ABCDE>  <XYZ>
                    ";

            // Uses lok.miejsce plus an optional " - opis" when miejsce is non-empty, and otherwise
            // joins regal, sektor and polka with dashes. For example, regal 'A', sektor '2' and a
            // null polka give "A-2-". The leading and trailing commas let it sit between wart0 and
            // ilosc_zam.
            lokalizacja = ", max(case when coalesce(lok.miejsce,'')<>'' then (lok.miejsce ||coalesce(' - '||lok.opis,'')) else coalesce(lok.regal,'')||'-'||coalesce(lok.sektor,'')||'-'||coalesce(lok.polka,'')  end) as lokalizacja,";


            s2 = Replace(s2, "lokalizacja_0", lokalizacja);

            if (!IsEmpty(szczegolowo) && szczegolowo)
            {
                s2 = Replace(s2, " max(c0) as c0, ", " c0, ");
            }

            n_indek1 = 14;
            if (!IsEmpty(dl_indek1))
            {
                n_indek1 = ToInt(dl_indek1);
                // Multiplying the two flags acts as a logical AND, so b is 1 only for lengths 1 to
                // 13. For example, "6" gives substr(y.indek,1,6), while "20" or "0" falls back to
                // 14 with no truncation.
                b = (n_indek1 > 0 ? 1 : 0) * (n_indek1 < 14 ? 1 : 0);
                if (b == 1)
                {
                    // This rewrites only the template text. The GROUP BY and ORDER BY clauses
                    // appended later still use the full y.indek.
                    s2 = Replace(s2, "y.indek", "substr(y.indek,1," + ToString(n_indek1) + ")");
                }
                else
                {
                    n_indek1 = 14;
                }
            }

            n_indek2 = 14;
            if (!IsEmpty(dl_indek2))
            {
                n_indek2 = ToInt(dl_indek2);
                b = (n_indek2 > 0 ? 1 : 0) * (n_indek2 < 14 ? 1 : 0);
                if (b == 0)
                {
                    n_indek2 = 14;
                }
            }

            // The second length stays in effect only when it is shorter than the first. For
            // example, with n_indek1 = 6 and n_indek2 = 8, n_indek2 becomes 14.
            n_indek2 = (n_indek2 >= n_indek1) ? 14 : n_indek2;

            s1 = Replace(s2, "my_widok", s1);
            blad = false;
            if (!IsEmpty(stanyujemne))
            {
                blad = stanyujemne;
            }
            if (blad)
            {
                // Keeps only rows whose stock, computed from the p_ and r_ quantity columns, is
                // below zero.
                s1 = Replace(s1, "stany_ujemne", " AND p_ilosc_p-r_ilosc_p+p_ilosc_b-r_ilosc_b < 0.00 ");
            }
            else
            {
                s1 = Replace(s1, "stany_ujemne", " ");
            }

            grup_cena = " ";
            grup_nr_ser = " ";

            if (!IsEmpty(szczegolowo) && szczegolowo)
            {
                grup_cena = ", c0 ";
            }
            // With serial numbers on, nr_seryjny is added both as a select column and as a
            // grouping key.
            if (seryjne) grup_nr_ser = ", nr_seryjny ";
            else grup_nr_ser = " ";

            if (seryjne)
            {
                s1 = Replace(s1, "nr_ser_0", grup_nr_ser);
            }
            else
            {
                // Without serial numbers, an empty text column stands in, so the column list keeps
                // the same shape either way.
                s1 = Replace(s1, "nr_ser_0", ",''::text ");
            }
            // For idfirm "VIN", y.id_mg_slin is left out of the grouping, so rows with the same
            // y.indek and jmiar are merged. nr_sort 2 sorts by name and groups by it, 3 by
            // quantity descending, 4 by value descending and 5 by location. Any other value sorts
            // by y.indek.
            if (idfirm == "VIN")
            {
                if (IsEmpty(nr_sort))
                {
                    s1 = s1 + "  GROUP BY y.indek,jmiar " + grup_cena + grup_nr_ser + "  <HAVING> order by y.indek  ";
                }
                else
                {
                    n_sort = ToInt(nr_sort);
                    if (n_sort == 2)
                    {
                        s1 = s1 + " GROUP BY y.indek,jmiar,y.nazwa  " + grup_cena + grup_nr_ser + "  <HAVING>  order by y.nazwa  ";
                    }
                    else if (n_sort == 3)
                    {
                        s1 = s1 + " GROUP BY y.indek,jmiar  " + grup_cena + grup_nr_ser + "  <HAVING>  order by ilosc desc  ";
                    }
                    else if (n_sort == 4)
                    {
                        s1 = s1 + " GROUP BY y.indek,jmiar  " + grup_cena + grup_nr_ser + " <HAVING>   order by wart0 desc  ";
                    }
                    else if (n_sort == 5)
                    {
                        s1 = s1 + " GROUP BY y.indek,jmiar  " + grup_cena + grup_nr_ser + "  <HAVING>  order by lokalizacja  ";
                    }
                    else
                    {
                        s1 = s1 + " GROUP BY y.indek,jmiar " + grup_cena + grup_nr_ser + "  <HAVING>   order by y.indek  ";
                    }
                }
            }
            else
            {

                if (IsEmpty(nr_sort))
                {
                    s1 = s1 + "  GROUP BY y.id_mg_slin,y.indek,jmiar " + grup_cena + grup_nr_ser + " <HAVING> order by y.indek  ";
                }
                else
                {
                    n_sort = ToInt(nr_sort);
                    if (n_sort == 2)
                    {
                        s1 = s1 + " GROUP BY y.id_mg_slin,y.indek,jmiar,y.nazwa  " + grup_cena + grup_nr_ser + " <HAVING> order by y.nazwa  ";
                    }
                    else if (n_sort == 3)
                    {
                        s1 = s1 + " GROUP BY y.id_mg_slin,y.indek,jmiar  " + grup_cena + grup_nr_ser + " <HAVING>  order by ilosc desc  ";
                    }
                    else if (n_sort == 4)
                    {
                        s1 = s1 + " GROUP BY y.id_mg_slin,y.indek,jmiar  " + grup_cena + grup_nr_ser + " <HAVING> order by wart0 desc  ";
                    }
                    else if (n_sort == 5)
                    {
                        s1 = s1 + " GROUP BY y.id_mg_slin,y.indek,jmiar  " + grup_cena + grup_nr_ser + " <HAVING> order by lokalizacja  ";
                    }
                    else
                    {
                        s1 = s1 + " GROUP BY y.id_mg_slin,y.indek,jmiar " + grup_cena + grup_nr_ser + " <HAVING>  order by y.indek  ";
                    }
                }



            }



            // The user selection WarSelekt is split by column set. Conditions for the location and
            // group ids go to the outer <XYZ>, and conditions for the listed stock columns are
            // injected at "WHERE".
            WarSelekt1 = SubWarSelekt(WarSelekt, "lok.id,grp.id");
            WarSelekt2 = SubWarSelekt(WarSelekt, "magazyn,indek,sln.nazwa,data,jmiar,sln.indek_eto");


            if (WarSelekt2 != "")
            {
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt2 + " AND ");
            }

            if (drukwmc)
            {
                // Keeps only items whose available quantity, stock minus ordered, is non-zero.
                s1 = Replace(s1, "<ABCDE>", "  (coalesce(ilosc,0) - coalesce(ilosc_zam,0))<>0 and ");
            }
            else
            {
                s1 = Replace(s1, "<ABCDE>", " ");
            }

            if (WarSelekt1 != "")
            {
                s1 = Replace(s1, "<XYZ>", " " + WarSelekt1 + " ");
            }
            else
            {
                // " true " keeps the WHERE clause valid when there is no location or group filter.
                s1 = Replace(s1, "<XYZ>", " true ");
            }
            if (zerowe)
            {
                // Restricts the report to items whose summed quantity is zero.
                s1 = Replace(s1, "<HAVING>", "  having coalesce(sum(ilosc),0.0)=0 ");
            }
            else
            {
                s1 = Replace(s1, "<HAVING>", " ");
            }
            // Binds the values for the named parameters used by the composed SQL: the a_ and b_
            // year and month pairs and the two ledger values. The query is then opened.
            SqlSetCommand(s1);
            SqlAddParameter("a_rok", arok);
            SqlAddParameter("a_mc", amc);

            SqlAddParameter("b_rok", brok);
            SqlAddParameter("b_mc", bmc);

            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);

            SqlOpenQuery();
        }
    }
}
